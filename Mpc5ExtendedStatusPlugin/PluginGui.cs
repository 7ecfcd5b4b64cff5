/*
 * Shows a device's extended status as flag check lists on seven tabs, plus read-only boxes for two
 * operating modes and a configuration-change counter. Callers set flag-name arrays, which become
 * each list's Items, and uint values, which become each list's Status. Every data property is
 * write-only, so the control holds no state beyond its child controls. The read button's Click
 * event and Enabled flag are exposed as OnReadBtnClicked and BtnReadEnabled. InitializeComponent
 * builds the layout from localized resources, and the constructor then replaces some control tags.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PluginGuiInterface;

namespace Mpc5ExtendedStatusPlugin
{
  /// <summary>
  /// User control for GUI
  /// </summary>
  [ExcludeFromCodeCoverage]
  class PluginGui : XtraUserControl, IPluginView, IGui
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public PluginGui()
    {
      // This must run first: the child controls are null until it creates them, and it sets its
      // own Tag literals that the lines below must overwrite.
      InitializeComponent();
    
      tbxNoOfChanges.Tag = Resources.Resource.ConfigurationChangesCounter;
      // This replaces the literal Tag that InitializeComponent gave this box with a resource
      // string; the same holds for txtOperateMode2 below.
      txtOperateMode1.Tag = Resources.Resource.OperateMode1;
      txtOperateMode2.Tag = Resources.Resource.OperateMode2;
      btnReadConfiguration.Tag = Resources.Resource.TagReadParameters;
    }

    /// <summary>
    /// Sets names of AnalogOutputFixedFlags
    /// </summary>
    public string[] AnalogOutputFixedFlagsNames
    {
      set
      {
        listAnalogChannelFixed.Items = value;
      }
    }

    /// <summary>
    /// Sets names of AnalogOutputSaturatedFlags
    /// </summary>
    public string[] AnalogOutputSaturatedFlagsNames
    {
      set
      {
        listAnalogChannelSaturated.Items = value;
      }
    }

    /// <summary>
    /// Sets names of SSModFlags
    /// </summary>
    public string[] SSModFlagsNames
    {
      set
      {
        listDeviceSpecificStatus.Items = value;
      }
    }

    /// <summary>
    /// Sets names of MemoryDiagnosticsBlockFlags
    /// </summary>
    public string[] MemoryDiagnosticsBlockFlagsNames
    {
      set
      {
        // The same array instance is given to all four memory-diagnostics lists, so these four
        // lists always show the same flag names.
        listMemoryDiagnosticsAnalogInputBlock.Items = value;
        listMemoryDiagnosticsPhysicalBlock.Items = value;
        listMemoryDiagnosticsTransducerBlock.Items = value;
        listMemoryDiagnosticsSensorBlock.Items = value;
      }
    }

    /// <summary>
    /// Sets names of AIDiagnosticsFlags
    /// </summary>
    public string[] AIDiagnosticsFlagsNames
    {
      set
      {
        analogInputBlockDiagnosticsCheckBox.Items = value;
        // The list is hidden when the array is empty and shown otherwise. A null array makes Any()
        // throw ArgumentNullException after Items has already been set.
        analogInputBlockDiagnosticsCheckBox.Visible = value.Any();
      }
    }

    /// <summary>
    /// Sets names of PBDiagnosticsFlags
    /// </summary>
    public string[] PBDiagnosticsFlagsNames
    {
      set
      {
        listBlockDiagnosticsPhysicalBlock.Items = value;
      }
    }

    /// <summary>
    /// Sets names of SBDiagnosticsFlags
    /// </summary>
    public string[] SBDiagnosticsFlagsNames
    {
      set
      {
        listBlockDiagnosticsSensorBlock.Items = value;
      }
    }

    /// <summary>
    /// Sets names of TBDiagnosticsFlags
    /// </summary>
    public string[] TBDiagnosticsFlagsNames
    {
      set
      {
        transducerBlockDiagnosticsCheckBox.Items = value;
        // Like the analog-input block list, this list is shown only when it has at least one flag
        // name. The other flag lists stay visible even with no names.
        transducerBlockDiagnosticsCheckBox.Visible = value.Any();
      }
    }

    /// <summary>
    /// Sets value of AnalogChannelFixed flags
    /// </summary>
    public uint AnalogChannelFixed
    {
      set
      {
        // The bits of this uint are handed to the list unchanged. How bits map to the named items
        // is up to StatusCheckBoxList.
        listAnalogChannelFixed.Status = value;
      }
    }

    /// <summary>
    /// Sets value of AnalogChannelSaturated flags
    /// </summary>
    public uint AnalogChannelSaturated
    {
      set
      {
        listAnalogChannelSaturated.Status = value;
      }
    }

    /// <summary>
    /// Sets value of DeviceSpecificStatus flags
    /// </summary>
    public uint DeviceSpecificStatus
    {
      set
      {
        listDeviceSpecificStatus.Status = value;
      }
    }

    /// <summary>
    /// Sets value of MemoryDiagnosticsAnalogInputBlock flags
    /// </summary>
    public uint MemoryDiagnosticsAnalogInputBlock
    {
      set
      {
        listMemoryDiagnosticsAnalogInputBlock.Status = value;
      }
    }

    /// <summary>
    /// Sets value of MemoryDiagnosticsPhysicalBlock flags
    /// </summary>
    public uint MemoryDiagnosticsPhysicalBlock
    {
      set
      {
        listMemoryDiagnosticsPhysicalBlock.Status = value;
      }
    }

    /// <summary>
    /// Sets value of BlockDiagnosticsPhysicalBlock flags
    /// </summary>
    public uint BlockDiagnosticsPhysicalBlock
    {
      set
      {
        listBlockDiagnosticsPhysicalBlock.Status = value;
      }
    }

    /// <summary>
    /// Sets value of MemoryDiagnosticsTransducerBlock flags
    /// </summary>
    public uint MemoryDiagnosticsTransducerBlock
    {
      set
      {
        listMemoryDiagnosticsTransducerBlock.Status = value;
      }
    }

    /// <summary>
    /// Sets value of MemoryDiagnosticsSensorBlock flags
    /// </summary>
    public uint MemoryDiagnosticsSensorBlock
    {
      set
      {
        listMemoryDiagnosticsSensorBlock.Status = value;
      }
    }

    /// <summary>
    /// Sets value of BlockDiagnosticsSensorBlock flags
    /// </summary>
    public uint BlockDiagnosticsSensorBlock
    {
      set
      {
        listBlockDiagnosticsSensorBlock.Status = value;
      }
    }

    /// <summary>
    /// Sets value of BlockDiagnosticsAnalogInputBlock flags
    /// </summary>
    public uint BlockDiagnosticsAnalogInputBlock
    {
      set
      {
        analogInputBlockDiagnosticsCheckBox.Status = value;
      }
    }

    /// <summary>
    /// Sets value of BlockDiagnosticsTransducerBlock flags
    /// </summary>
    public uint BlockDiagnosticsTransducerBlock
    {
      set
      {
        transducerBlockDiagnosticsCheckBox.Status = value;
      }
    }

    /// <summary>
    /// Sets text OperateMode1 
    /// </summary>
    public string OperateMode1
    {
      set
      {
        // The box is read-only, so these setters are the only way its text changes. An empty or
        // null value shows through the mask settings loaded from resources.
        txtOperateMode1.Text = value;
      }
    }

    /// <summary>
    /// Sets text OperateMode2 
    /// </summary>
    public string OperateMode2
    {
      set
      {
        txtOperateMode2.Text = value;
      }
    }

    /// <summary>
    /// Sets text NoOfChanges 
    /// </summary>
    public string NoOfChanges
    {
      set
      {
        tbxNoOfChanges.Text = value;
      }
    }

    /// <summary>
    /// Gets panel name
    /// </summary>
    public string TabLabel
    {
      get
      {
        // A new lookup happens on each call. The text and image follow whatever the resource class
        // returns for the current culture.
        return Resources.Resource.TabLabel;
      }
    }

    /// <summary>
    /// Gets plugin icon
    /// </summary>
    public System.Drawing.Image Icon
    {
      get
      {
        return Resources.Resource.preferences_desktop;
      }
    }

    /// <summary>
    /// Adds or removes OnReadBtnClicked handlers
    /// </summary>
    public event EventHandler OnReadBtnClicked
    {
      // Handlers are attached straight to the button, so the sender they receive is the button,
      // not this control. A handler added here must be removed here to stop firing.
      add
      {
        btnReadConfiguration.Click += value;
      }
      remove
      {
        btnReadConfiguration.Click -= value;
      }
    }

    /// <summary>
    /// Sets BtnReadEnabled 
    /// </summary>
    public bool BtnReadEnabled
    {
      set
      {
        // A disabled button raises no Click, so setting this to false silences OnReadBtnClicked
        // handlers without detaching them.
        btnReadConfiguration.Enabled = value;
      }
    }

    /// <summary>
    /// This container is disposed in Dispose only when it is not null and disposal is managed.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private StatusCheckBoxList.StatusCheckBoxList listAnalogChannelFixed;
    private DevExpress.XtraTab.XtraTabControl tabControl;
    private DevExpress.XtraTab.XtraTabPage tabPage1;
    private StatusCheckBoxList.StatusCheckBoxList listAnalogChannelSaturated;
    private DevExpress.XtraTab.XtraTabPage tabPage2;
    private StatusCheckBoxList.StatusCheckBoxList listDeviceSpecificStatus;
    private DevExpress.XtraTab.XtraTabPage tabPage3;
    private StatusCheckBoxList.StatusCheckBoxList listMemoryDiagnosticsAnalogInputBlock;
    private DevExpress.XtraTab.XtraTabPage tabPage4;
    private StatusCheckBoxList.StatusCheckBoxList listMemoryDiagnosticsPhysicalBlock;
    private StatusCheckBoxList.StatusCheckBoxList listBlockDiagnosticsPhysicalBlock;
    private DevExpress.XtraTab.XtraTabPage tabPageTransducerBlock;
    private StatusCheckBoxList.StatusCheckBoxList listMemoryDiagnosticsTransducerBlock;
    private DevExpress.XtraTab.XtraTabPage tabPageSensorBlock;
    private StatusCheckBoxList.StatusCheckBoxList listMemoryDiagnosticsSensorBlock;
    private StatusCheckBoxList.StatusCheckBoxList listBlockDiagnosticsSensorBlock;
    private DevExpress.XtraTab.XtraTabPage tabPageOperationalModes;
    private CommonControls.TextBox txtOperateMode2;
    private CommonControls.TextBox txtOperateMode1;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraEditors.TextEdit tbxNoOfChanges;
    private DevExpress.XtraEditors.LabelControl lblCounter;
    private DevExpress.XtraEditors.SimpleButton btnReadConfiguration;
    private StatusCheckBoxList.StatusCheckBoxList analogInputBlockDiagnosticsCheckBox;
    private StatusCheckBoxList.StatusCheckBoxList transducerBlockDiagnosticsCheckBox;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Managed children are released only on an explicit Dispose (disposing is true); the base
      // call then disposes the controls added to Controls.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Each BeginInit and SuspendLayout near the start is matched by an EndInit or ResumeLayout at
    /// the end. Adding a control without its matching pair can leave layout suspended.
    /// ApplyResources pulls position, size and text from the resource file for the current UI
    /// culture. Every status list starts with Status 0. The counter and both operating-mode boxes
    /// are made read-only, and the whole control has a minimum size of 688 by 580.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginGui));
      listAnalogChannelFixed = new StatusCheckBoxList.StatusCheckBoxList();
      tabControl = new DevExpress.XtraTab.XtraTabControl();
      tabPage1 = new DevExpress.XtraTab.XtraTabPage();
      listAnalogChannelSaturated = new StatusCheckBoxList.StatusCheckBoxList();
      tabPage2 = new DevExpress.XtraTab.XtraTabPage();
      groupControl1 = new DevExpress.XtraEditors.GroupControl();
      tbxNoOfChanges = new DevExpress.XtraEditors.TextEdit();
      lblCounter = new DevExpress.XtraEditors.LabelControl();
      listDeviceSpecificStatus = new StatusCheckBoxList.StatusCheckBoxList();
      tabPage3 = new DevExpress.XtraTab.XtraTabPage();
      analogInputBlockDiagnosticsCheckBox = new StatusCheckBoxList.StatusCheckBoxList();
      listMemoryDiagnosticsAnalogInputBlock = new StatusCheckBoxList.StatusCheckBoxList();
      tabPage4 = new DevExpress.XtraTab.XtraTabPage();
      listBlockDiagnosticsPhysicalBlock = new StatusCheckBoxList.StatusCheckBoxList();
      listMemoryDiagnosticsPhysicalBlock = new StatusCheckBoxList.StatusCheckBoxList();
      tabPageSensorBlock = new DevExpress.XtraTab.XtraTabPage();
      listBlockDiagnosticsSensorBlock = new StatusCheckBoxList.StatusCheckBoxList();
      listMemoryDiagnosticsSensorBlock = new StatusCheckBoxList.StatusCheckBoxList();
      tabPageTransducerBlock = new DevExpress.XtraTab.XtraTabPage();
      transducerBlockDiagnosticsCheckBox = new StatusCheckBoxList.StatusCheckBoxList();
      listMemoryDiagnosticsTransducerBlock = new StatusCheckBoxList.StatusCheckBoxList();
      tabPageOperationalModes = new DevExpress.XtraTab.XtraTabPage();
      labelControl2 = new DevExpress.XtraEditors.LabelControl();
      labelControl1 = new DevExpress.XtraEditors.LabelControl();
      txtOperateMode1 = new CommonControls.TextBox();
      txtOperateMode2 = new CommonControls.TextBox();
      btnReadConfiguration = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(tabControl)).BeginInit();
      tabControl.SuspendLayout();
      tabPage1.SuspendLayout();
      tabPage2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
      groupControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(tbxNoOfChanges.Properties)).BeginInit();
      tabPage3.SuspendLayout();
      tabPage4.SuspendLayout();
      tabPageSensorBlock.SuspendLayout();
      tabPageTransducerBlock.SuspendLayout();
      tabPageOperationalModes.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(txtOperateMode1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtOperateMode2.Properties)).BeginInit();
      SuspendLayout();
      // 
      // listAnalogChannelFixed
      // 
      resources.ApplyResources(listAnalogChannelFixed, "listAnalogChannelFixed");
      listAnalogChannelFixed.Name = "listAnalogChannelFixed";
      listAnalogChannelFixed.Status = 0u;
      // 
      // tabControl
      // 
      resources.ApplyResources(tabControl, "tabControl");
      tabControl.Name = "tabControl";
      tabControl.SelectedTabPage = tabPage1;
      tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        tabPage1,
        tabPage2,
        tabPage3,
        tabPage4,
        tabPageSensorBlock,
        tabPageTransducerBlock,
        tabPageOperationalModes});
      // 
      // tabPage1
      // 
      resources.ApplyResources(tabPage1, "tabPage1");
      tabPage1.Controls.Add(listAnalogChannelSaturated);
      tabPage1.Controls.Add(listAnalogChannelFixed);
      tabPage1.Name = "tabPage1";
      // 
      // listAnalogChannelSaturated
      // 
      resources.ApplyResources(listAnalogChannelSaturated, "listAnalogChannelSaturated");
      listAnalogChannelSaturated.Name = "listAnalogChannelSaturated";
      listAnalogChannelSaturated.Status = 0u;
      // 
      // tabPage2
      // 
      resources.ApplyResources(tabPage2, "tabPage2");
      tabPage2.Controls.Add(groupControl1);
      tabPage2.Controls.Add(listDeviceSpecificStatus);
      tabPage2.Name = "tabPage2";
      // 
      // groupControl1
      // 
      resources.ApplyResources(groupControl1, "groupControl1");
      groupControl1.AppearanceCaption.Font = (System.Drawing.Font)resources.GetObject("groupControl1.AppearanceCaption.Font");
      groupControl1.AppearanceCaption.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("groupControl1.AppearanceCaption.GradientMode");
      groupControl1.AppearanceCaption.Image = (System.Drawing.Image)resources.GetObject("groupControl1.AppearanceCaption.Image");
      groupControl1.AppearanceCaption.Options.UseFont = true;
      groupControl1.Controls.Add(tbxNoOfChanges);
      groupControl1.Controls.Add(lblCounter);
      groupControl1.Name = "groupControl1";
      // 
      // tbxNoOfChanges
      // 
      resources.ApplyResources(tbxNoOfChanges, "tbxNoOfChanges");
      tbxNoOfChanges.Name = "tbxNoOfChanges";
      tbxNoOfChanges.Properties.AccessibleDescription = resources.GetString("tbxNoOfChanges.Properties.AccessibleDescription");
      tbxNoOfChanges.Properties.AccessibleName = resources.GetString("tbxNoOfChanges.Properties.AccessibleName");
      tbxNoOfChanges.Properties.AutoHeight = (bool)resources.GetObject("tbxNoOfChanges.Properties.AutoHeight");
      tbxNoOfChanges.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("tbxNoOfChanges.Properties.Mask.AutoComplete");
      tbxNoOfChanges.Properties.Mask.BeepOnError = (bool)resources.GetObject("tbxNoOfChanges.Properties.Mask.BeepOnError");
      tbxNoOfChanges.Properties.Mask.EditMask = resources.GetString("tbxNoOfChanges.Properties.Mask.EditMask");
      tbxNoOfChanges.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("tbxNoOfChanges.Properties.Mask.IgnoreMaskBlank");
      tbxNoOfChanges.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("tbxNoOfChanges.Properties.Mask.MaskType");
      tbxNoOfChanges.Properties.Mask.PlaceHolder = (char)resources.GetObject("tbxNoOfChanges.Properties.Mask.PlaceHolder");
      tbxNoOfChanges.Properties.Mask.SaveLiteral = (bool)resources.GetObject("tbxNoOfChanges.Properties.Mask.SaveLiteral");
      tbxNoOfChanges.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("tbxNoOfChanges.Properties.Mask.ShowPlaceHolders");
      tbxNoOfChanges.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("tbxNoOfChanges.Properties.Mask.UseMaskAsDisplayFormat");
      tbxNoOfChanges.Properties.NullValuePrompt = resources.GetString("tbxNoOfChanges.Properties.NullValuePrompt");
      tbxNoOfChanges.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("tbxNoOfChanges.Properties.NullValuePromptShowForEmptyValue");
      tbxNoOfChanges.Properties.ReadOnly = true;
      // 
      // lblCounter
      // 
      resources.ApplyResources(lblCounter, "lblCounter");
      lblCounter.Name = "lblCounter";
      // 
      // listDeviceSpecificStatus
      // 
      resources.ApplyResources(listDeviceSpecificStatus, "listDeviceSpecificStatus");
      listDeviceSpecificStatus.Name = "listDeviceSpecificStatus";
      listDeviceSpecificStatus.Status = 0u;
      // 
      // tabPage3
      // 
      resources.ApplyResources(tabPage3, "tabPage3");
      tabPage3.Controls.Add(analogInputBlockDiagnosticsCheckBox);
      tabPage3.Controls.Add(listMemoryDiagnosticsAnalogInputBlock);
      tabPage3.Name = "tabPage3";
      // 
      // analogInputBlockDiagnosticsCheckBox
      // 
      resources.ApplyResources(analogInputBlockDiagnosticsCheckBox, "analogInputBlockDiagnosticsCheckBox");
      analogInputBlockDiagnosticsCheckBox.Name = "analogInputBlockDiagnosticsCheckBox";
      analogInputBlockDiagnosticsCheckBox.Status = 0u;
      // 
      // listMemoryDiagnosticsAnalogInputBlock
      // 
      resources.ApplyResources(listMemoryDiagnosticsAnalogInputBlock, "listMemoryDiagnosticsAnalogInputBlock");
      listMemoryDiagnosticsAnalogInputBlock.Name = "listMemoryDiagnosticsAnalogInputBlock";
      listMemoryDiagnosticsAnalogInputBlock.Status = 0u;
      // 
      // tabPage4
      // 
      resources.ApplyResources(tabPage4, "tabPage4");
      tabPage4.Controls.Add(listBlockDiagnosticsPhysicalBlock);
      tabPage4.Controls.Add(listMemoryDiagnosticsPhysicalBlock);
      tabPage4.Name = "tabPage4";
      // 
      // listBlockDiagnosticsPhysicalBlock
      // 
      resources.ApplyResources(listBlockDiagnosticsPhysicalBlock, "listBlockDiagnosticsPhysicalBlock");
      listBlockDiagnosticsPhysicalBlock.Name = "listBlockDiagnosticsPhysicalBlock";
      listBlockDiagnosticsPhysicalBlock.Status = 0u;
      // 
      // listMemoryDiagnosticsPhysicalBlock
      // 
      resources.ApplyResources(listMemoryDiagnosticsPhysicalBlock, "listMemoryDiagnosticsPhysicalBlock");
      listMemoryDiagnosticsPhysicalBlock.Name = "listMemoryDiagnosticsPhysicalBlock";
      listMemoryDiagnosticsPhysicalBlock.Status = 0u;
      // 
      // tabPageSensorBlock
      // 
      resources.ApplyResources(tabPageSensorBlock, "tabPageSensorBlock");
      tabPageSensorBlock.Controls.Add(listBlockDiagnosticsSensorBlock);
      tabPageSensorBlock.Controls.Add(listMemoryDiagnosticsSensorBlock);
      tabPageSensorBlock.Name = "tabPageSensorBlock";
      // 
      // listBlockDiagnosticsSensorBlock
      // 
      resources.ApplyResources(listBlockDiagnosticsSensorBlock, "listBlockDiagnosticsSensorBlock");
      listBlockDiagnosticsSensorBlock.Name = "listBlockDiagnosticsSensorBlock";
      listBlockDiagnosticsSensorBlock.Status = 0u;
      // 
      // listMemoryDiagnosticsSensorBlock
      // 
      resources.ApplyResources(listMemoryDiagnosticsSensorBlock, "listMemoryDiagnosticsSensorBlock");
      listMemoryDiagnosticsSensorBlock.Name = "listMemoryDiagnosticsSensorBlock";
      listMemoryDiagnosticsSensorBlock.Status = 0u;
      // 
      // tabPageTransducerBlock
      // 
      resources.ApplyResources(tabPageTransducerBlock, "tabPageTransducerBlock");
      tabPageTransducerBlock.Controls.Add(transducerBlockDiagnosticsCheckBox);
      tabPageTransducerBlock.Controls.Add(listMemoryDiagnosticsTransducerBlock);
      tabPageTransducerBlock.Name = "tabPageTransducerBlock";
      // 
      // transducerBlockDiagnosticsCheckBox
      // 
      resources.ApplyResources(transducerBlockDiagnosticsCheckBox, "transducerBlockDiagnosticsCheckBox");
      transducerBlockDiagnosticsCheckBox.Name = "transducerBlockDiagnosticsCheckBox";
      transducerBlockDiagnosticsCheckBox.Status = 0u;
      // 
      // listMemoryDiagnosticsTransducerBlock
      // 
      resources.ApplyResources(listMemoryDiagnosticsTransducerBlock, "listMemoryDiagnosticsTransducerBlock");
      listMemoryDiagnosticsTransducerBlock.Name = "listMemoryDiagnosticsTransducerBlock";
      listMemoryDiagnosticsTransducerBlock.Status = 0u;
      // 
      // tabPageOperationalModes
      // 
      resources.ApplyResources(tabPageOperationalModes, "tabPageOperationalModes");
      tabPageOperationalModes.Controls.Add(labelControl2);
      tabPageOperationalModes.Controls.Add(labelControl1);
      tabPageOperationalModes.Controls.Add(txtOperateMode1);
      tabPageOperationalModes.Controls.Add(txtOperateMode2);
      tabPageOperationalModes.Name = "tabPageOperationalModes";
      // 
      // labelControl2
      // 
      resources.ApplyResources(labelControl2, "labelControl2");
      labelControl2.Name = "labelControl2";
      // 
      // labelControl1
      // 
      resources.ApplyResources(labelControl1, "labelControl1");
      labelControl1.Name = "labelControl1";
      // 
      // txtOperateMode1
      // 
      resources.ApplyResources(txtOperateMode1, "txtOperateMode1");
      txtOperateMode1.IsChanged = false;
      txtOperateMode1.IsChangedColor = System.Drawing.Color.Yellow;
      txtOperateMode1.IsNotValid = false;
      txtOperateMode1.IsNotValidColor = System.Drawing.Color.Red;
      txtOperateMode1.Name = "txtOperateMode1";
      txtOperateMode1.Properties.AccessibleDescription = resources.GetString("txtOperateMode1.Properties.AccessibleDescription");
      txtOperateMode1.Properties.AccessibleName = resources.GetString("txtOperateMode1.Properties.AccessibleName");
      txtOperateMode1.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("txtOperateMode1.Properties.Appearance.BackColor");
      txtOperateMode1.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("txtOperateMode1.Properties.Appearance.GradientMode");
      txtOperateMode1.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("txtOperateMode1.Properties.Appearance.Image");
      txtOperateMode1.Properties.Appearance.Options.UseBackColor = true;
      txtOperateMode1.Properties.AutoHeight = (bool)resources.GetObject("txtOperateMode1.Properties.AutoHeight");
      txtOperateMode1.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("txtOperateMode1.Properties.Mask.AutoComplete");
      txtOperateMode1.Properties.Mask.BeepOnError = (bool)resources.GetObject("txtOperateMode1.Properties.Mask.BeepOnError");
      txtOperateMode1.Properties.Mask.EditMask = resources.GetString("txtOperateMode1.Properties.Mask.EditMask");
      txtOperateMode1.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("txtOperateMode1.Properties.Mask.IgnoreMaskBlank");
      txtOperateMode1.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("txtOperateMode1.Properties.Mask.MaskType");
      txtOperateMode1.Properties.Mask.PlaceHolder = (char)resources.GetObject("txtOperateMode1.Properties.Mask.PlaceHolder");
      txtOperateMode1.Properties.Mask.SaveLiteral = (bool)resources.GetObject("txtOperateMode1.Properties.Mask.SaveLiteral");
      txtOperateMode1.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("txtOperateMode1.Properties.Mask.ShowPlaceHolders");
      txtOperateMode1.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtOperateMode1.Properties.Mask.UseMaskAsDisplayFormat");
      txtOperateMode1.Properties.NullValuePrompt = resources.GetString("txtOperateMode1.Properties.NullValuePrompt");
      txtOperateMode1.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("txtOperateMode1.Properties.NullValuePromptShowForEmptyValue");
      txtOperateMode1.Properties.ReadOnly = true;
      txtOperateMode1.ReadOnly = true;
      txtOperateMode1.Tag = "Tryb pracy 1";
      // 
      // txtOperateMode2
      // 
      resources.ApplyResources(txtOperateMode2, "txtOperateMode2");
      txtOperateMode2.IsChanged = false;
      txtOperateMode2.IsChangedColor = System.Drawing.Color.Yellow;
      txtOperateMode2.IsNotValid = false;
      txtOperateMode2.IsNotValidColor = System.Drawing.Color.Red;
      txtOperateMode2.Name = "txtOperateMode2";
      txtOperateMode2.Properties.AccessibleDescription = resources.GetString("txtOperateMode2.Properties.AccessibleDescription");
      txtOperateMode2.Properties.AccessibleName = resources.GetString("txtOperateMode2.Properties.AccessibleName");
      txtOperateMode2.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("txtOperateMode2.Properties.Appearance.BackColor");
      txtOperateMode2.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("txtOperateMode2.Properties.Appearance.GradientMode");
      txtOperateMode2.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("txtOperateMode2.Properties.Appearance.Image");
      txtOperateMode2.Properties.Appearance.Options.UseBackColor = true;
      txtOperateMode2.Properties.AutoHeight = (bool)resources.GetObject("txtOperateMode2.Properties.AutoHeight");
      txtOperateMode2.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("txtOperateMode2.Properties.Mask.AutoComplete");
      txtOperateMode2.Properties.Mask.BeepOnError = (bool)resources.GetObject("txtOperateMode2.Properties.Mask.BeepOnError");
      txtOperateMode2.Properties.Mask.EditMask = resources.GetString("txtOperateMode2.Properties.Mask.EditMask");
      txtOperateMode2.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("txtOperateMode2.Properties.Mask.IgnoreMaskBlank");
      txtOperateMode2.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("txtOperateMode2.Properties.Mask.MaskType");
      txtOperateMode2.Properties.Mask.PlaceHolder = (char)resources.GetObject("txtOperateMode2.Properties.Mask.PlaceHolder");
      txtOperateMode2.Properties.Mask.SaveLiteral = (bool)resources.GetObject("txtOperateMode2.Properties.Mask.SaveLiteral");
      txtOperateMode2.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("txtOperateMode2.Properties.Mask.ShowPlaceHolders");
      txtOperateMode2.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtOperateMode2.Properties.Mask.UseMaskAsDisplayFormat");
      txtOperateMode2.Properties.NullValuePrompt = resources.GetString("txtOperateMode2.Properties.NullValuePrompt");
      txtOperateMode2.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("txtOperateMode2.Properties.NullValuePromptShowForEmptyValue");
      txtOperateMode2.Properties.ReadOnly = true;
      txtOperateMode2.ReadOnly = true;
      txtOperateMode2.Tag = "Tryb pracy 2";
      // 
      // btnReadConfiguration
      // 
      resources.ApplyResources(btnReadConfiguration, "btnReadConfiguration");
      btnReadConfiguration.Name = "btnReadConfiguration";
      // 
      // PluginGui
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(btnReadConfiguration);
      Controls.Add(tabControl);
      MinimumSize = new System.Drawing.Size(688, 580);
      Name = "PluginGui";
      ((System.ComponentModel.ISupportInitialize)(tabControl)).EndInit();
      tabControl.ResumeLayout(false);
      tabPage1.ResumeLayout(false);
      tabPage2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
      groupControl1.ResumeLayout(false);
      groupControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(tbxNoOfChanges.Properties)).EndInit();
      tabPage3.ResumeLayout(false);
      tabPage4.ResumeLayout(false);
      tabPageSensorBlock.ResumeLayout(false);
      tabPageTransducerBlock.ResumeLayout(false);
      tabPageOperationalModes.ResumeLayout(false);
      tabPageOperationalModes.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(txtOperateMode1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtOperateMode2.Properties)).EndInit();
      ResumeLayout(false);
    }
  }
}
