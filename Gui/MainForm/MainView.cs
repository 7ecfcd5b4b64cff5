/*
 * Implements the main window's view. Menu and toolbar commands are exposed as events whose add and
 * remove accessors forward each subscription straight to the controls' own Click events, and
 * callers push state back through write-only properties and status setters. Hover help follows one
 * path: a menu item or another control reports its ToolTipText or Tag to the status label on mouse
 * move, and leaving clears it. A plug-in view is handled by role: it can become a tab in the
 * shared tab container, add items under the converter menu, and set help keywords on the shared
 * help provider. The constructor must build the designer controls before the tab container and
 * hover handlers can attach to them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ApplicationCore.MainForm;
using Gui.Properties;
using PluginGuiInterface;

namespace Gui.MainForm
{
    internal class MainView : ViewBase, IMainView
    {
        /// <summary>
        /// Invoke needs a delegate whose signature matches UpdateAvailableUpdatesVisibility, so the
        /// bool can be passed across to the UI thread.
        /// </summary>
        private delegate void UpdatePropertyDelegate(bool value);

        /// <summary>
        /// Wraps xtraTabMain. It is set once in the constructor, and every tab add, remove, changed
        /// mark and batched update goes through it.
        /// </summary>
        private readonly PluginGuiContainer _tabPageItems;

        /// <summary>
        /// Filled by InitializeComponent: imageCollection1 and defaultLookAndFeel1 are created with
        /// this container, and Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region IMainView Members

        /// <summary>
        /// Form skins must be enabled before InitializeComponent so the skinned look applies to
        /// this form as it is built. The tab container needs xtraTabMain, so it can only be created
        /// after InitializeComponent.
        /// </summary>
        public MainView()
        {
            DevExpress.Skins.SkinManager.EnableFormSkins();
            InitializeComponent();
            _tabPageItems = new PluginGuiContainer(xtraTabMain);
            // The same two handlers used for menu items are subscribed to these events. They can
            // only be attached after InitializeComponent has run.
            MouseMoveControl += MouseMoveEventHandler;
            MouseLeaveControl += MouseLeaveEventHandler;
            // Every built-in menu item, nested ones included, reports its tooltip to the status
            // bar on hover.
            DoActionForAllMenuItems(menuStrip1.Items,RegisterMouseEvents);
            // Called with null arguments only to clear the status text at start-up.
            MouseLeaveEventHandler(null, null);
            // The auto-update menu entry starts unchecked (its image shows the setting). Update
            // checks start from the check-update entry and from availableUpdatesToolButton, which
            // raise the same CheckForUpdatesClicked event.
            autoUpdateToolStripMenuItem.Checked = false;
            xtraTabMain.AddSplitterTabs();
            // This overrides the help keyword and navigator that InitializeComponent took from the
            // resources.
            helpProvider1.SetHelpKeyword(this, @"app\main.html");
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            // Index 0 is the first of the two search modes loaded into the combo box from the
            // resources. SelectedIdentyficationIndex reports this choice to the caller.
            searchDeviceToolStripButton.SelectedIndex = 0;
        }

        /// <summary>
        /// Attaching the same handler twice would make it run twice per event. The constructor
        /// registers the built-in items once, and AddMenuItems registers each plug-in item once for
        /// every add.
        /// </summary>
        private void RegisterMouseEvents(ToolStripItem item)
        {
            item.MouseMove += MouseMoveEventHandler;
            item.MouseLeave += MouseLeaveEventHandler;
        }

        /// <summary>
        /// Removing a handler that was never attached has no effect, so this can run over any item
        /// list.
        /// </summary>
        private void UnRegisterMouseEvents(ToolStripItem item)
        {
            item.MouseMove -= MouseMoveEventHandler;
            item.MouseLeave -= MouseLeaveEventHandler;
        }

        /// <summary>
        /// Walks the tree depth first and calls the action on each item before its children. Only
        /// ToolStripMenuItem drop-downs are followed; other item types are treated as leaves.
        /// </summary>
        private static void DoActionForAllMenuItems(IEnumerable items, Action<ToolStripItem> action)
        {
            // Each element is cast to ToolStripItem because the parameter is a non-generic
            // IEnumerable. For menuStrip1 the visit order begins file, newDevice,
            // openConfiguration, saveConfiguration, toolStripSeparator5, exit, then converter and
            // its children; separators are visited too, as leaves.
            foreach (ToolStripItem toolStripItem in items)
            {
                action(toolStripItem);
                ToolStripMenuItem menuItem = toolStripItem as ToolStripMenuItem;
                if (menuItem!=null && menuItem.DropDownItems.Count>0)
                {
                    DoActionForAllMenuItems(menuItem.DropDownItems,action);
                }
            }
        }

        /// <summary>
        /// The view keeps no delegate of its own, so a subscriber's handler receives the menu item,
        /// not the view, as sender.
        /// </summary>
        event EventHandler IMainView.AddressSearch
        {
            add { identifyToolStripMenuItem.Click += value; }
            remove { identifyToolStripMenuItem.Click -= value;}
        }

        /// <summary>
        /// Like AddressSearch, but tied to the second identify entry.
        /// </summary>
        event EventHandler IMainView.TagSearch
        {
            add { tAGIdentifyToolStripMenuItem.Click += value; }
            remove { tAGIdentifyToolStripMenuItem.Click -= value; }
        }

        /// <summary>
        /// Forwards to the combo box's OnButtonClick event rather than to Click, so only its editor
        /// button raises SearchButton.
        /// </summary>
        event EventHandler IMainView.SearchButton
        {
            add { searchDeviceToolStripButton.OnButtonClick += value; }
            remove { searchDeviceToolStripButton.OnButtonClick -= value; }
        }

        /// <summary>
        /// The File menu entry is the only source of this event; it has no toolbar button.
        /// </summary>
        event EventHandler IMainView.SearchListDevices
        {
            add { newDeviceToolStripMenuItem.Click += value; }
            remove { newDeviceToolStripMenuItem.Click -= value; }
        }

        /// <summary>
        /// Each command is raised both by its menu item and by its toolbar button, so a subscriber
        /// gets one handler for both. Removing detaches it from both.
        /// </summary>
        event EventHandler IMainView.Read
        {
            add
            {
                readToolStripMenuItem.Click += value;
                readToolStripButton.Click += value;
            }
            remove
            {
                readToolStripMenuItem.Click -= value;
                readToolStripButton.Click -= value;
            }
        }

        /// <summary>
        /// Follows the same menu-plus-button pairing as Read. The remove accessor must list the
        /// same two controls, or a handler would stay attached to one of them.
        /// </summary>
        event EventHandler IMainView.Write
        {
            add
            {
                writeToolStripMenuItem.Click += value;
                writeToolStripButton.Click += value;
            }
            remove
            {
                writeToolStripMenuItem.Click -= value;
                writeToolStripButton.Click -= value;
            }
        }

        /// <summary>
        /// Here the menu entry and the button have different names:
        /// openConfigurationToolStripMenuItem pairs with openToolStripButton.
        /// </summary>
        event EventHandler IMainView.OpenFile
        {
            add
            {
                openConfigurationToolStripMenuItem.Click += value;
                openToolStripButton.Click += value;
            }
            remove
            {
                openConfigurationToolStripMenuItem.Click -= value;
                openToolStripButton.Click -= value;
            }
        }

        event EventHandler IMainView.Save
        {
            add
            {
                saveConfigurationToolStripMenuItem.Click += value;
                saveToolStripButton.Click += value;
            }
            remove
            {
                saveConfigurationToolStripMenuItem.Click -= value;
                saveToolStripButton.Click -= value;
            }
        }

        /// <summary>
        /// Print shares its enabled state with Read through ReadEnabled, but its clicks come only
        /// from its own two controls.
        /// </summary>
        event EventHandler IMainView.Print
        {
            add
            {
                printToolStripMenuItem.Click += value;
                printToolStripButton.Click += value;
            }
            remove
            {
                printToolStripMenuItem.Click -= value;
                printToolStripButton.Click -= value;
            }
        }

        event EventHandler IMainView.Settings
        {
            add
            {
                configToolStripMenuItem.Click += value;
                configToolStripButton.Click += value;
            }
            remove
            {
                configToolStripMenuItem.Click -= value;
                configToolStripButton.Click -= value;
            }
        }

        /// <summary>
        /// Declared public rather than as an explicit IMainView member, so it can be reached
        /// through a MainView reference. It is raised by a single Tools menu entry.
        /// </summary>
        public event EventHandler PluginList
        {
            add { pluginListSettingsToolStripMenuItem.Click += value; }
            remove { pluginListSettingsToolStripMenuItem.Click -= value; }
        }

        /// <summary>
        /// Subscribers get the FormClosingEventArgs, so they can set Cancel to keep the window
        /// open. Exit from the File menu goes through Close and so reaches them too.
        /// </summary>
        event FormClosingEventHandler IMainView.Closing
        {
            add { FormClosing += value; }
            remove { FormClosing -= value; }
        }

        /// <summary>
        /// Only the combo box is switched. The identify menu entries that raise AddressSearch and
        /// TagSearch keep their own state.
        /// </summary>
        public bool SearchEnabled
        {
            set { searchDeviceToolStripButton.Enabled = value; }
        }

        /// <summary>
        /// Reading and printing are switched together, so print is only available when read is.
        /// </summary>
        public bool ReadEnabled
        {
            set
            {
                readToolStripButton.Enabled = value;
                readToolStripMenuItem.Enabled = value;
                printToolStripMenuItem.Enabled = value;
                printToolStripButton.Enabled = value;

            }
        }

        /// <summary>
        /// There is no getter, so callers must keep track of the state they last set. The button
        /// and the menu entry are always set to the same value.
        /// </summary>
        public bool SaveEnabled
        {
            set 
            {
                saveToolStripButton.Enabled = value;
                saveConfigurationToolStripMenuItem.Enabled = value;
            }
        }

        public bool WriteEnabled
        {
            set
            {
                writeToolStripButton.Enabled = value;
                writeToolStripMenuItem.Enabled = value;
            }
        }

        /// <summary>
        /// Read from the combo box each time with no cached copy. The constructor selects index 0,
        /// so before any user choice it reports 0.
        /// </summary>
        public int SelectedIdentyficationIndex
        {
            get { return searchDeviceToolStripButton.SelectedIndex; }
        }

        /// <summary>
        /// The modified state is shown by enabling or disabling the label rather than by changing
        /// its text.
        /// </summary>
        public bool Modified
        {
            set { modifiedToolStripStatusLabel.Enabled = value; }
        }

        public List<Control> Tabs
        {
            get { return null; }
        }

        #endregion

        #region IMainFormActions Members

        /// <summary>
        /// Null or empty input is stored as an empty string.
        /// </summary>
        public void SetStatus(string status)
        {
            toolStripStatusLabel.Text = !string.IsNullOrEmpty(status) ? status : "";
        }

        public void SetDeviceName(string status)
        {
            // Unlike SetStatus, this, SetDeviceStatus and SetModemStatus assign their argument as
            // it is, without any empty-string substitution.
            deviceNameToolStripLabel.Text = status;
        }

        public void SetDeviceStatus(string status)
        {
            deviceStatusToolStripLabel.Text = status;
        }

        /// <summary>
        /// Null or empty input clears the tooltip on the device status label, while SetDeviceStatus
        /// sets the label text.
        /// </summary>
        public void SetDeviceLongStatus(string status)
        {
            deviceStatusToolStripLabel.ToolTipText = !string.IsNullOrEmpty(status) ? status : "";
        }

        public void SetModemStatus(string status)
        {
            modemStatusToolStripLabel.Text = status;
        }

        #endregion

        #region Primary Event Handlers

        /// <summary>
        /// Close raises FormClosing first, so handlers on IMainView.Closing can cancel this exit.
        /// </summary>
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Forwards to Form.Shown, which is raised the first time the form is displayed.
        /// </summary>
        public event EventHandler ViewShown
        {
            add { Shown += value; }
            remove { Shown -= value; }
        }

        /// <summary>
        /// The click only raises this event. The check image on the entry changes only when
        /// AutoUpdateEnabled is set.
        /// </summary>
        public event EventHandler AutoUpdateClicked
        {
            add { autoUpdateToolStripMenuItem.Click +=value; }
            remove { autoUpdateToolStripMenuItem.Click -= value; }
        }

        /// <summary>
        /// Both the menu entry and the toolbar button raise this event, so it still works while the
        /// menu entry is hidden.
        /// </summary>
        public event EventHandler CheckForUpdatesClicked
        {
            add
            {
                checkUpdateToolStripMenuItem.Click += value;
                availableUpdatesToolButton.Click += value;
            }
            remove
            {
                checkUpdateToolStripMenuItem.Click -= value;
                availableUpdatesToolButton.Click -= value;
            }
        }

        public bool AutoUpdateEnabled
        {
            // A true value shows a check image built from the resource bitmap, and false removes
            // it. The item's Checked flag is never changed here.
            set { autoUpdateToolStripMenuItem.Image = value ? Image.FromHbitmap(Resources.checkin.GetHbitmap()) : null; }
        }

        /// <summary>
        /// Only the menu entry is switched. availableUpdatesToolButton raises the same
        /// CheckForUpdatesClicked event but is shown or hidden through AvailableUpdatesVisible.
        /// </summary>
        bool IMainView.CheckUpdateEnabled
        {
            set { checkUpdateToolStripMenuItem.Enabled = value; }
        }

        event EventHandler IMainView.AboutProgram
        {
            add { aboutToolStripMenuItem.Click += value; }
            remove { aboutToolStripMenuItem.Click -= value; }
        }

        /// <summary>
        /// Shows hover help in the status bar. A tool strip item gives its ToolTipText. A control
        /// gives its Tag, and one with a null Tag leaves the current text as it is.
        /// </summary>
        public void MouseMoveEventHandler(object sender, MouseEventArgs e)
        {
            // A ToolStripItem is not a Control, so the two cases never overlap. A null sender or
            // any other type matches neither case and leaves the status text unchanged.
            switch (sender)
            {
                case ToolStripItem menuItem:
                    SetStatus(menuItem.ToolTipText);
                    break;
                case Control control:
                    // Any non-null Tag is shown through ToString, so a non-string Tag shows its
                    // type's text form.
                    if (control.Tag!=null)
                    {
                        SetStatus(control.Tag.ToString());
                    }
                    break;
            }
        }

        public void MouseLeaveEventHandler(object sender, EventArgs e)
        {
            // Both arguments are ignored, which lets the constructor call it with nulls to clear
            // the label.
            SetStatus("");
        }

        /// <summary>
        /// Each supported role is handled on its own. A Control that also offers menus or help
        /// keywords is added as a tab and gets its menu items and help keywords attached.
        /// </summary>
        public void AddPluginGui(object control)
        {
            // The three checks are independent rather than else-if, so one object can play all
            // three roles, and an object that is not a Control can still add menu items or help
            // keywords.
            if (control is Control tabPage)
            {
                _tabPageItems.Add(tabPage);
            }
            if (control is IMenuSupportedGui o)
            {
                // Plug-in items are appended after the built-in converter entries, that is after
                // the separator and the print item.
                AddMenuItems(converterToolStripMenuItem, o.GetMenuItems());
            }
            if (control is IHelpSupportedGui c)
            {
                // The plug-in writes its keywords into the form's own provider, so F1 on its
                // controls uses the same help file as the form.
                c.SetHelpKeywords(helpProvider1);
            }
        }

        /// <summary>
        /// The order matters. Menu items are removed first, then a Control view has its tab
        /// removed and is disposed.
        /// </summary>
        public void RemovePluginGui(object control)
        {
            if (control is IMenuSupportedGui o)
            {
                // GetMenuItems is called again here. Because items are removed by reference,
                // removal only finds them if it returns the same instances that were added.
                RemoveMenuItems(converterToolStripMenuItem, o.GetMenuItems());
            }
            if (control is Control view)
            {
                _tabPageItems.Remove(view);
                // After removal the view is disposed here, so the same instance should not be
                // added again.
                view.Dispose();
            }
        }

        /// <summary>
        /// Only Control views can be marked; any other object is ignored.
        /// </summary>
        public void MarkAsChanged(object control, bool changed)
        {
            if (control is Control view)
            {
                // Passes the changed flag to the tab container for that view's tab.
                _tabPageItems.MarkAsChanged(view, changed);
            }
        }

        /// <summary>
        /// This opens the help file that helpProvider1 was given in the resources.
        /// </summary>
        private void HelpIndexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace);
        }

        /// <summary>
        /// The items are added to the menu first and then get the hover handlers, nested drop-downs
        /// included. This keeps plug-in items' tooltips showing in the status bar like the built-in
        /// ones.
        /// </summary>
        private void AddMenuItems(ToolStripDropDownItem menu, ToolStripItem[] items)
        {
            menu.DropDownItems.AddRange(items);
            // Run after AddRange, so nested drop-down items of the plug-in entries are reached
            // through their parents as well.
            DoActionForAllMenuItems(items,RegisterMouseEvents);
        }

        /// <summary>
        /// Mouse handlers are detached before the items leave the menu, so removed plug-in items no
        /// longer write to the status bar.
        /// </summary>
        private void RemoveMenuItems(ToolStripDropDownItem menu, ToolStripItem[] items)
        {
            DoActionForAllMenuItems(items,UnRegisterMouseEvents);
            foreach (ToolStripItem toolStripItem in items)
            {
                // Only the top-level items are taken out; their nested drop-downs leave the menu
                // with them.
                menu.DropDownItems.Remove(toolStripItem);
            }
        }

        /// <summary>
        /// A window message with the id 666 ends the process at once through Environment.Exit with
        /// code -1, so FormClosing handlers and Dispose never run for it. Every other message goes
        /// on to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 666)
            {
                Environment.Exit(-1);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// These calls go straight to the tab container, so each BeginUpdate should be paired with
        /// an EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            _tabPageItems.BeginUpdate();
        }

        public void EndUpdate()
        {
            _tabPageItems.EndUpdate();
        }

        /// <summary>
        /// The setter can be called from a non-UI thread. Invoke marshals the change onto the UI
        /// thread and blocks until it is done.
        /// </summary>
        public bool AvailableUpdatesVisible
        {
            set
            {
                if (InvokeRequired)
                {
                    Invoke(new UpdatePropertyDelegate(UpdateAvailableUpdatesVisibility), value);
                    // The return is needed; without it the visibility change would also run
                    // directly on the calling thread.
                    return;
                }
                UpdateAvailableUpdatesVisibility(value);
            }
        }

        /// <summary>
        /// Must run on the UI thread. It is reached either directly or through Invoke from
        /// AvailableUpdatesVisible.
        /// </summary>
        private void UpdateAvailableUpdatesVisibility(bool val)
        {
            availableUpdatesToolButton.Visible = val;
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag limits this to an explicit Dispose. Controls in the Controls
            // collection are released by the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.xtraTabMain = new Gui.MainForm.XtraTabControlWithScroll();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.converterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.identifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tAGIdentifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pluginListSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpIndexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.modifiedToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.deviceNameToolStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.deviceStatusToolStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.modemStatusToolStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.readToolStripButton = new DevExpress.XtraEditors.SimpleButton();
            this.writeToolStripButton = new DevExpress.XtraEditors.SimpleButton();
            this.printToolStripButton = new DevExpress.XtraEditors.SimpleButton();
            this.availableUpdatesToolButton = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.openToolStripButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveToolStripButton = new DevExpress.XtraEditors.SimpleButton();
            this.configToolStripButton = new DevExpress.XtraEditors.SimpleButton();
            this.searchDeviceToolStripButton = new CommonControls.IdentyficationComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabMain)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchDeviceToolStripButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Horizontal = false;
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.helpProvider1.SetShowHelp(this.splitContainerControl1, ((bool)(resources.GetObject("splitContainerControl1.ShowHelp"))));
            this.splitContainerControl1.SplitterPosition = 0;
            // 
            // xtraTabMain
            // 
            resources.ApplyResources(this.xtraTabMain, "xtraTabMain");
            this.xtraTabMain.Name = "xtraTabMain";
            this.helpProvider1.SetShowHelp(this.xtraTabMain, ((bool)(resources.GetObject("xtraTabMain.ShowHelp"))));
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.converterToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.helpProvider1.SetShowHelp(this.menuStrip1, ((bool)(resources.GetObject("menuStrip1.ShowHelp"))));
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newDeviceToolStripMenuItem,
            this.openConfigurationToolStripMenuItem,
            this.saveConfigurationToolStripMenuItem,
            this.toolStripSeparator5,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // newDeviceToolStripMenuItem
            // 
            this.newDeviceToolStripMenuItem.Image = global::Gui.Properties.Resources.edit_find;
            this.newDeviceToolStripMenuItem.Name = "newDeviceToolStripMenuItem";
            resources.ApplyResources(this.newDeviceToolStripMenuItem, "newDeviceToolStripMenuItem");
            // 
            // openConfigurationToolStripMenuItem
            // 
            resources.ApplyResources(this.openConfigurationToolStripMenuItem, "openConfigurationToolStripMenuItem");
            this.openConfigurationToolStripMenuItem.Name = "openConfigurationToolStripMenuItem";
            // 
            // saveConfigurationToolStripMenuItem
            // 
            resources.ApplyResources(this.saveConfigurationToolStripMenuItem, "saveConfigurationToolStripMenuItem");
            this.saveConfigurationToolStripMenuItem.Name = "saveConfigurationToolStripMenuItem";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // converterToolStripMenuItem
            // 
            this.converterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.identifyToolStripMenuItem,
            this.tAGIdentifyToolStripMenuItem,
            this.readToolStripMenuItem,
            this.writeToolStripMenuItem,
            this.toolStripSeparator3,
            this.printToolStripMenuItem});
            this.converterToolStripMenuItem.Name = "converterToolStripMenuItem";
            resources.ApplyResources(this.converterToolStripMenuItem, "converterToolStripMenuItem");
            // 
            // identifyToolStripMenuItem
            // 
            this.identifyToolStripMenuItem.Image = global::Gui.Properties.Resources.system_search_small;
            this.identifyToolStripMenuItem.Name = "identifyToolStripMenuItem";
            resources.ApplyResources(this.identifyToolStripMenuItem, "identifyToolStripMenuItem");
            // 
            // tAGIdentifyToolStripMenuItem
            // 
            this.tAGIdentifyToolStripMenuItem.Image = global::Gui.Properties.Resources.system_search_small;
            this.tAGIdentifyToolStripMenuItem.Name = "tAGIdentifyToolStripMenuItem";
            resources.ApplyResources(this.tAGIdentifyToolStripMenuItem, "tAGIdentifyToolStripMenuItem");
            // 
            // readToolStripMenuItem
            // 
            resources.ApplyResources(this.readToolStripMenuItem, "readToolStripMenuItem");
            this.readToolStripMenuItem.Name = "readToolStripMenuItem";
            // 
            // writeToolStripMenuItem
            // 
            resources.ApplyResources(this.writeToolStripMenuItem, "writeToolStripMenuItem");
            this.writeToolStripMenuItem.Name = "writeToolStripMenuItem";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // printToolStripMenuItem
            // 
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configToolStripMenuItem,
            this.pluginListSettingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            // 
            // configToolStripMenuItem
            // 
            this.configToolStripMenuItem.Name = "configToolStripMenuItem";
            resources.ApplyResources(this.configToolStripMenuItem, "configToolStripMenuItem");
            // 
            // pluginListSettingsToolStripMenuItem
            // 
            this.pluginListSettingsToolStripMenuItem.Image = global::Gui.Properties.Resources.preferences_system_small;
            this.pluginListSettingsToolStripMenuItem.Name = "pluginListSettingsToolStripMenuItem";
            resources.ApplyResources(this.pluginListSettingsToolStripMenuItem, "pluginListSettingsToolStripMenuItem");
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpIndexToolStripMenuItem,
            this.autoUpdateToolStripMenuItem,
            this.checkUpdateToolStripMenuItem,
            this.toolStripSeparator6,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // helpIndexToolStripMenuItem
            // 
            this.helpIndexToolStripMenuItem.Name = "helpIndexToolStripMenuItem";
            resources.ApplyResources(this.helpIndexToolStripMenuItem, "helpIndexToolStripMenuItem");
            this.helpIndexToolStripMenuItem.Click += new System.EventHandler(this.HelpIndexToolStripMenuItem_Click);
            // 
            // autoUpdateToolStripMenuItem
            // 
            this.autoUpdateToolStripMenuItem.Name = "autoUpdateToolStripMenuItem";
            resources.ApplyResources(this.autoUpdateToolStripMenuItem, "autoUpdateToolStripMenuItem");
            // 
            // checkUpdateToolStripMenuItem
            // 
            this.checkUpdateToolStripMenuItem.Name = "checkUpdateToolStripMenuItem";
            resources.ApplyResources(this.checkUpdateToolStripMenuItem, "checkUpdateToolStripMenuItem");
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.modifiedToolStripStatusLabel,
            this.deviceNameToolStripLabel,
            this.deviceStatusToolStripLabel,
            this.modemStatusToolStripLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.helpProvider1.SetShowHelp(this.statusStrip1, ((bool)(resources.GetObject("statusStrip1.ShowHelp"))));
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.SizingGrip = false;
            // 
            // toolStripStatusLabel
            // 
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
            this.toolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Spring = true;
            // 
            // modifiedToolStripStatusLabel
            // 
            this.modifiedToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.modifiedToolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            resources.ApplyResources(this.modifiedToolStripStatusLabel, "modifiedToolStripStatusLabel");
            this.modifiedToolStripStatusLabel.Name = "modifiedToolStripStatusLabel";
            // 
            // deviceNameToolStripLabel
            // 
            this.deviceNameToolStripLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.deviceNameToolStripLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.deviceNameToolStripLabel.Name = "deviceNameToolStripLabel";
            resources.ApplyResources(this.deviceNameToolStripLabel, "deviceNameToolStripLabel");
            // 
            // deviceStatusToolStripLabel
            // 
            resources.ApplyResources(this.deviceStatusToolStripLabel, "deviceStatusToolStripLabel");
            this.deviceStatusToolStripLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.deviceStatusToolStripLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.deviceStatusToolStripLabel.Name = "deviceStatusToolStripLabel";
            // 
            // modemStatusToolStripLabel
            // 
            resources.ApplyResources(this.modemStatusToolStripLabel, "modemStatusToolStripLabel");
            this.modemStatusToolStripLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.modemStatusToolStripLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.modemStatusToolStripLabel.Name = "modemStatusToolStripLabel";
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // readToolStripButton
            // 
            resources.ApplyResources(this.readToolStripButton, "readToolStripButton");
            this.readToolStripButton.Image = global::Gui.Properties.Resources.go_down;
            this.readToolStripButton.Name = "readToolStripButton";
            this.helpProvider1.SetShowHelp(this.readToolStripButton, ((bool)(resources.GetObject("readToolStripButton.ShowHelp"))));
            // 
            // writeToolStripButton
            // 
            this.writeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("writeToolStripButton.Image")));
            resources.ApplyResources(this.writeToolStripButton, "writeToolStripButton");
            this.writeToolStripButton.Name = "writeToolStripButton";
            this.helpProvider1.SetShowHelp(this.writeToolStripButton, ((bool)(resources.GetObject("writeToolStripButton.ShowHelp"))));
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripButton.Image")));
            resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
            this.printToolStripButton.Name = "printToolStripButton";
            this.helpProvider1.SetShowHelp(this.printToolStripButton, ((bool)(resources.GetObject("printToolStripButton.ShowHelp"))));
            // 
            // availableUpdatesToolButton
            // 
            resources.ApplyResources(this.availableUpdatesToolButton, "availableUpdatesToolButton");
            this.availableUpdatesToolButton.Name = "availableUpdatesToolButton";
            this.helpProvider1.SetShowHelp(this.availableUpdatesToolButton, ((bool)(resources.GetObject("availableUpdatesToolButton.ShowHelp"))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.readToolStripButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.writeToolStripButton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.printToolStripButton, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.openToolStripButton, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.saveToolStripButton, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.configToolStripButton, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.availableUpdatesToolButton, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.searchDeviceToolStripButton, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripButton.Image")));
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.Name = "openToolStripButton";
            this.helpProvider1.SetShowHelp(this.openToolStripButton, ((bool)(resources.GetObject("openToolStripButton.ShowHelp"))));
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.helpProvider1.SetShowHelp(this.saveToolStripButton, ((bool)(resources.GetObject("saveToolStripButton.ShowHelp"))));
            // 
            // configToolStripButton
            // 
            this.configToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("configToolStripButton.Image")));
            resources.ApplyResources(this.configToolStripButton, "configToolStripButton");
            this.configToolStripButton.Name = "configToolStripButton";
            this.helpProvider1.SetShowHelp(this.configToolStripButton, ((bool)(resources.GetObject("configToolStripButton.ShowHelp"))));
            // 
            // searchDeviceToolStripButton
            // 
            resources.ApplyResources(this.searchDeviceToolStripButton, "searchDeviceToolStripButton");
            this.searchDeviceToolStripButton.Name = "searchDeviceToolStripButton";
            this.searchDeviceToolStripButton.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("searchDeviceToolStripButton.Properties.Buttons"))))});
            this.searchDeviceToolStripButton.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("searchDeviceToolStripButton.Properties.Items"), resources.GetObject("searchDeviceToolStripButton.Properties.Items1"), ((int)(resources.GetObject("searchDeviceToolStripButton.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("searchDeviceToolStripButton.Properties.Items3"), resources.GetObject("searchDeviceToolStripButton.Properties.Items4"), ((int)(resources.GetObject("searchDeviceToolStripButton.Properties.Items5"))))});
            this.searchDeviceToolStripButton.Properties.SmallImages = this.imageCollection1;
            this.helpProvider1.SetShowHelp(this.searchDeviceToolStripButton, ((bool)(resources.GetObject("searchDeviceToolStripButton.ShowHelp"))));
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "system-search.png");
            this.imageCollection1.Images.SetKeyName(1, "system-search-Tag.png");
            // 
            // MainView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.xtraTabMain);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainView";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabMain)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchDeviceToolStripButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// Wrapped by _tabPageItems. Plug-in views become tabs here, and the constructor adds the
        /// splitter tabs to it.
        /// </summary>
        private XtraTabControlWithScroll xtraTabMain;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        /// <summary>
        /// Plug-in menu items are attached under this entry by AddMenuItems and taken out again by
        /// RemoveMenuItems.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem converterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Receives SetStatus and all hover help. Spring makes it take up the spare width of the
        /// status strip.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel deviceNameToolStripLabel;
        private System.Windows.Forms.ToolStripStatusLabel modemStatusToolStripLabel;
        private System.Windows.Forms.ToolStripStatusLabel deviceStatusToolStripLabel;
        /// <summary>
        /// Enabled or disabled by Modified; its text comes from the resources.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel modifiedToolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem autoUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpIndexToolStripMenuItem;
        /// <summary>
        /// Shared with plug-ins through IHelpSupportedGui.SetHelpKeywords, and its HelpNamespace is
        /// the file opened by the help index entry.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolStripMenuItem newDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private System.Windows.Forms.ToolStripMenuItem pluginListSettingsToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// The toolbar buttons are controls inside tableLayoutPanel1, not tool strip items. The
        /// constructor's menu walk covers only menuStrip1, so these buttons get no hover handlers
        /// there.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton readToolStripButton;
        private DevExpress.XtraEditors.SimpleButton writeToolStripButton;
        private DevExpress.XtraEditors.SimpleButton printToolStripButton;
        private DevExpress.XtraEditors.SimpleButton openToolStripButton;
        private DevExpress.XtraEditors.SimpleButton saveToolStripButton;
        private DevExpress.XtraEditors.SimpleButton configToolStripButton;
        /// <summary>
        /// Placed in column 8 of the toolbar, and its visibility is set through
        /// AvailableUpdatesVisible, which may be called from another thread.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton availableUpdatesToolButton;
        /// <summary>
        /// A combo box despite its name. Its two items are loaded from the resources and use
        /// imageCollection1 for their small images.
        /// </summary>
        private CommonControls.IdentyficationComboBox searchDeviceToolStripButton;
        /// <summary>
        /// Holds the two search images; their keys are set by index 0 and 1 in InitializeComponent.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection1;
        private System.Windows.Forms.ToolStripMenuItem identifyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tAGIdentifyToolStripMenuItem;
    }
}
