/*
 * Shows HART readings in a user control: loop current, percent of range, and PV, SV, TV and FV
 * with their units and names. Setters called from worker threads are moved onto the UI thread with
 * Invoke. The control is also a progress callback. The continuous-reading checkbox drives two
 * manual-reset events, so Begin and SetRange block a background reader until reading is switched
 * on, and IsAborting reports once it is switched off. Chart choices and button clicks go both to
 * outside subscribers and to oxyPlotControl1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Progress;
using System.Drawing;
using CommonControls;
using HartProcessVariablePlugin.Resources;
using CommandTransactionLib;
using DevExpress.XtraEditors;
using OxyPlot.WindowsForms;
using OxyPlot;
using OxyPlot.Series;

namespace HartProcessVariablePlugin
{
    public partial class PluginGui : DevExpress.XtraEditors.XtraUserControl, IPluginView, IProgressCallback, System.Windows.Forms.IWin32Window, PluginGuiInterface.IGui, PluginGuiInterface.IHelpSupportedGui 
    {
        #region Fields

        /// <summary>
        /// Gate that Begin and SetRange wait on. It starts unsignaled, so a reader stays blocked
        /// until continuous reading is checked. Unchecking resets it.
        /// </summary>
        private ManualResetEvent initEvent = new ManualResetEvent(false);
        /// <summary>
        /// Signaled when continuous reading is unchecked or the control is disposed. IsAborting
        /// polls it.
        /// </summary>
        private ManualResetEvent abortEvent = new ManualResetEvent(false);

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public PluginGui()
        {
            InitializeComponent();

            // SelectedIndex is cast to ChartOxyPlot.VariableTypes in
            // checkedListBoxControl_ItemChecking, so this item order must follow that enum's
            // order.
            string[] temp = { Resource.Current, Resource.PercentOfRange, "PV", "SV", "TV", "FV" };           

            checkedListBoxControl.Items.AddRange(temp);

            // These CtrlTags values overwrite the text tags set in InitializeComponent, so they
            // are what the controls carry at runtime.
            txtCurrent.Tag = CtrlTags.txtCurrent;
            txtPV.Tag = CtrlTags.txtPV;
            txtSV.Tag = CtrlTags.txtSV;
            txtTV.Tag= CtrlTags.txtTV;
            txtFV.Tag = CtrlTags.txtFV;
            checkedListBoxControl.Tag = CtrlTags.SelectChartsWhichWillBeDisplayed;
            porTextBox.Tag = CtrlTags.PoRTip;
            checkEditContinuousReading.Tag = CtrlTags.ContinousReading;
            btnRefresh.Tag = CtrlTags.Refresh;
            btnExportValues.Tag = CtrlTags.ExportValues;
            btnImportValues.Tag = CtrlTags.ImportValues;
            btnClearValuesInChart.Tag = CtrlTags.ClearCharts;
            checkSeparateView.Tag = CtrlTags.SeparateWindow;

            // These handlers are attached in the constructor. Handlers added later through
            // ImportValuesClicked, ExportValuesClicked or ClearValuesInChartClicked go on the same
            // button events and run after these.
            btnImportValues.Click += oxyPlotControl1.Import;
            btnExportValues.Click += oxyPlotControl1.Export;
            btnClearValuesInChart.Click += oxyPlotControl1.ClearCommand;
          
        }

        #endregion

        #region DevExpress

        private delegate void SetTextBoxValueHandler(CommonControls.TextBox control, string text);
        private delegate void SetLabelValueHandler(LabelControl control, string text);
        private delegate void SetReadEnabledDelegate(bool value);

        /// <summary>
        /// Off the UI thread, the method calls itself again through Invoke. This blocks the caller
        /// until the UI thread has set the text. On the UI thread it assigns the text directly.
        /// </summary>
        private void SetValue(CommonControls.TextBox control, string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetTextBoxValueHandler(this.SetValue), new object[] { control, text });
            }
            else
            {
                control.Text = text;
            }
        }

        private void SetValue(LabelControl control, string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetLabelValueHandler(this.SetValue), new object[] { control, text });
            }
            else
            {
                control.Text = text;
            }
        }

        /// <summary>
        /// The value setters are write-only and go through SetValue, so a reader thread may call
        /// them.
        /// </summary>
        public string Current
        {
            set { SetValue(txtCurrent, value); }
        }
        public string PV
        {
            set { SetValue(txtPV, value); }
        }
        public string PVUnits
        {
            set { SetValue(lblPV, value); }
        }

        public string SV
        {
            set { SetValue(txtSV, value); }
        }
        public string SVUnits
        {
            set { SetValue(lblSV, value); }
        }

        public string TV
        {
            set { SetValue(txtTV, value); }
        }
        public string TVUnits
        {
            set { SetValue(lblTV, value); }
        }

        public string FV
        {
            set { SetValue(txtFV, value); }
        }
        public string FVUnits
        {
            set { SetValue(lblFV, value); }
        }

        /// <summary>
        /// Unlike the value setters, the name properties touch the labels directly with no Invoke,
        /// so call them only on the UI thread.
        /// </summary>
        public string PVName
        {
            get { return pvNameLabel.Text; }
            set { pvNameLabel.Text = value; }
        }
        public string SVName
        {
            get { return svNameLabel.Text; }
            set { svNameLabel.Text = value; }
        }
        public string TVName
        {
            get { return tvNameLabel.Text; }
            set { tvNameLabel.Text = value; }
        }
        public string FVName
        {
            get { return fvNameLabel.Text; }
            set { fvNameLabel.Text = value; }
        }

        public string PoR
        {
            set { SetValue(porTextBox, value); }
        }

        /// <summary>
        /// All reading controls are switched together. checkSeparateView is left out, because
        /// checkEditOdczytCiagly_CheckedChanged controls its Enabled state.
        /// </summary>
        private void SetReadEnabled(bool value)
        {
            checkEditContinuousReading.Enabled = value;
            btnExportValues.Enabled = value;
            btnImportValues.Enabled = value;
            btnRefresh.Enabled = value;
            btnClearValuesInChart.Enabled = value;
            checkedListBoxControl.Enabled = value;
        }

        public bool OdczytCiaglyEnabled
        {
            set
            {
                if (this.InvokeRequired)
                {
                    // The bool is passed as the single Invoke argument for SetReadEnabled.
                    this.Invoke(new SetReadEnabledDelegate(SetReadEnabled), value);
                }
                else
                {
                    SetReadEnabled(value);
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// The add and remove accessors forward subscribers to the inner control's event. Handlers
        /// therefore receive the button or checkbox as sender, not this control.
        /// </summary>
        public event EventHandler RefreshClicked
        {
            add { btnRefresh.Click += value; }
            remove { btnRefresh.Click -= value; }
        }

        public event EventHandler OdczytCiaglyChecked
        {
            add { checkEditContinuousReading.CheckedChanged += value; }
            remove { checkEditContinuousReading.CheckedChanged -= value; }
        }
        public event EventHandler ExportValuesClicked
        {
            add { btnExportValues.Click += value; }
            remove { btnExportValues.Click -= value; }
        }
        public event EventHandler ImportValuesClicked
        {
            add { btnImportValues.Click += value; }
            remove { btnImportValues.Click -= value; }
        }
        public event EventHandler ClearValuesInChartClicked
        {
            add { btnClearValuesInChart.Click += value; }
            remove { btnClearValuesInChart.Click -= value; }
        }
        #endregion

        #region IPluginView implementation

        public bool OdczytCiagly
        {
            get { return checkEditContinuousReading.Checked; }
            // Setting Checked raises CheckedChanged when the value changes. That updates the two
            // events and also notifies OdczytCiaglyChecked subscribers.
            set { checkEditContinuousReading.Checked = value; }
        }

        public bool BtnRefreshEnabled
        {
            set { btnRefresh.Enabled = value; }
        }
        public bool BtnExportValuesEnabled
        {
            set { btnExportValues.Enabled = value; }
        }
        public bool BtnImportValuesEnabled
        {
            set { btnImportValues.Enabled = value; }
        }
        public bool BtnClearValuesInChartEnabled
        {
            set { btnClearValuesInChart.Enabled = value; }
        }
        #endregion

        #region IProgressCallback implementation

        /// <summary>
        /// Both Begin overloads and SetRange ignore their range arguments. They only block the
        /// calling thread until continuous reading is on, or until Dispose releases it.
        /// </summary>
        public void Begin(int minimum, int maximum)
        {
            initEvent.WaitOne();
        }

        public void Begin()
        {
            initEvent.WaitOne();
        }

        public void SetRange(int minimum, int maximum)
        {
            initEvent.WaitOne();
        }

        /// <summary>
        /// There is no progress display, so text and step reports are dropped.
        /// </summary>
        public void SetText(string text)
        {
        }

        public void StepTo(int val)
        {
        }

        public void Increment(int val)
        {
        }

        public bool IsAborting
        {
            // A zero timeout tests whether the event is signaled without blocking.
            get { return abortEvent.WaitOne(0, false); }
        }

        /// <summary>
        /// When the user has already unchecked reading, abortEvent is set and End does nothing.
        /// Otherwise it unchecks the box, which stops the reader.
        /// </summary>
        public void End()
        {
            if (!IsAborting)
                DoEnd();
        }

        public void End(System.Windows.Forms.DialogResult dialogResult)
        {
            if (!IsAborting)
                DoEnd();
        }

        /// <summary>
        /// DoEnd re-runs itself on the UI thread. Unchecking fires CheckedChanged, which sets
        /// abortEvent and resets initEvent, so a later Begin blocks again.
        /// </summary>
        void DoEnd()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(DoEnd));
                return;
            }

            checkEditContinuousReading.Checked = false;
        }

        #endregion

        #region Control overrides

        protected override void Dispose(bool disposing)
        {
            // Both events are set before the base dispose runs. This wakes any thread blocked in
            // Begin or SetRange and makes IsAborting true, so that thread can finish.
            abortEvent.Set();
            initEvent.Set();

            base.Dispose(disposing);
        }
        #endregion        

        #region Event handlers

        private void checkEditOdczytCiagly_CheckedChanged(object sender, System.EventArgs e)
        {
            // When checked, initEvent is set to release a waiting reader and abortEvent is
            // cleared. When unchecked, abortEvent is set before initEvent is reset, so IsAborting
            // is already true once Begin would block. The separate-view option is only available
            // during continuous reading.
            if (checkEditContinuousReading.Checked)
            {
                initEvent.Set();
                abortEvent.Reset();
                checkSeparateView.Enabled = true;
            }
            else
            {
                abortEvent.Set();
                initEvent.Reset();
                checkSeparateView.Enabled = false;
            }
        }
        #endregion

        #region IPluginView implementation

        public string TabLabel
        {
            get { return Resource.ProcessVariables; }
        }

        public Image Icon
        {
            get { return Resource.utilities_system_monitor; }

        }

        #endregion

        #region IHelpSupportedGui implementation

        public void SetHelpKeywords(HelpProvider helpProvider)
        {
            // Ties the help topic path to this control for the given HelpProvider.
            helpProvider.SetHelpKeyword(this, @"tabs\ProcessVars.html");
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);

        }
        #endregion

        public event CheckedListBoxItemClickedHandler CheckedListBoxItemClicked;

        public string CheckedListBoxSelectedItem
        {
            get
            {
                // Returns the display text of the highlighted item, for example "PV".
                return (checkedListBoxControl.SelectedItem).ToString();
            }
        }
        private void checkedListBoxControl_ItemChecking(object sender, DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
        {
            // NewValue is the state the item is about to take, so val is true when the click
            // checks the item.
            bool val = e.NewValue == CheckState.Checked;
            // The item name comes from the selection, not from the event's item index.
            string value = checkedListBoxControl.SelectedItem.ToString();

            // Subscribers get the new state and the item text. For example, checking "PV" gives
            // val true and value "PV".
            if (CheckedListBoxItemClicked != null)
            {
                CheckedListBoxItemClicked(sender,
                    EventArgs.Empty, val, value);
            }

            DevExpress.XtraEditors.CheckedListBoxControl t = sender as DevExpress.XtraEditors.CheckedListBoxControl;

            // SelectedIndex picks the chart type. For example, "PV" at index 2 becomes
            // (VariableTypes)2, together with the new checked state.
            oxyPlotControl1.CheckVision((ChartOxyPlot.VariableTypes)t.SelectedIndex, val);

        }

        #region SeparateWindowChecked

        public event EventHandler<ObjectEventArgs> SeparateWindowChecked;

        private void checkSeparateView_CheckedChanged(object sender, EventArgs e)
        {
            if (SeparateWindowChecked != null)
            {
                // The new checked state travels as the ObjectEventArgs payload.
                SeparateWindowChecked(sender, new ObjectEventArgs(checkSeparateView.Checked));
            }
        }

        public bool SeparateWindow
        {
            // Setting this raises CheckedChanged when the value changes, which also fires
            // SeparateWindowChecked.
            set { checkSeparateView.Checked = value; }
        }
        #endregion

        #region Window methods

        public System.Windows.Forms.IWin32Window Owner
        {
            // The control itself is the dialog owner. Off the UI thread, it is fetched through
            // Invoke so the caller gets it in a thread-correct way.
            get
            {
                if (this.InvokeRequired)
                {
                    GetOwnerCallback theDelegate = new GetOwnerCallback(GetOwner);
                    return (System.Windows.Forms.IWin32Window)
                        this.Invoke(theDelegate);
                }

                return GetOwner();
            }
        }

        private System.Windows.Forms.IWin32Window GetOwner()
        {
            return this;
        }

        private delegate System.Windows.Forms.IWin32Window GetOwnerCallback();

        #endregion        

    }

}
