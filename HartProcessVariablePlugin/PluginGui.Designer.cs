namespace HartProcessVariablePlugin
{
    partial class PluginGui
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginGui));
            this.groupbox = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFV = new DevExpress.XtraEditors.LabelControl();
            this.fvNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.txtCurrent = new CommonControls.TextBox();
            this.tvNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.txtFV = new CommonControls.TextBox();
            this.lblTV = new DevExpress.XtraEditors.LabelControl();
            this.svNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblSV = new DevExpress.XtraEditors.LabelControl();
            this.txtTV = new CommonControls.TextBox();
            this.pvNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.porTextBox = new CommonControls.TextBox();
            this.lblPV = new DevExpress.XtraEditors.LabelControl();
            this.txtPV = new CommonControls.TextBox();
            this.txtSV = new CommonControls.TextBox();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.porUnitLabel = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkSeparateView = new System.Windows.Forms.CheckBox();
            this.btnRefresh = new DevExpress.XtraEditors.BaseButton();
            this.checkEditContinuousReading = new System.Windows.Forms.CheckBox();
            this.panelChart = new System.Windows.Forms.Panel();
            this.oxyPlotControl1 = new HartProcessVariablePlugin.ChartOxyPlot.OxyPlotControl(this);
            this.checkedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.gbxCharts = new DevExpress.XtraEditors.GroupControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClearValuesInChart = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportValues = new DevExpress.XtraEditors.BaseButton();
            this.btnImportValues = new DevExpress.XtraEditors.BaseButton();
            this.timerRealTimerData = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupbox)).BeginInit();
            this.groupbox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.porTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSV.Properties)).BeginInit();
            this.panelChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxCharts)).BeginInit();
            this.gbxCharts.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupbox
            // 
            this.groupbox.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupbox.AppearanceCaption.Font")));
            this.groupbox.AppearanceCaption.Options.UseFont = true;
            this.groupbox.Controls.Add(this.tableLayoutPanel1);
            this.groupbox.Controls.Add(this.checkSeparateView);
            this.groupbox.Controls.Add(this.btnRefresh);
            this.groupbox.Controls.Add(this.checkEditContinuousReading);
            resources.ApplyResources(this.groupbox, "groupbox");
            this.groupbox.Name = "groupbox";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblFV, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.fvNameLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtCurrent, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tvNameLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtFV, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblTV, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.svNameLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSV, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtTV, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.pvNameLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.porTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPV, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtPV, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtSV, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.porUnitLabel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblFV
            // 
            resources.ApplyResources(this.lblFV, "lblFV");
            this.lblFV.Name = "lblFV";
            // 
            // fvNameLabel
            // 
            resources.ApplyResources(this.fvNameLabel, "fvNameLabel");
            this.fvNameLabel.Name = "fvNameLabel";
            // 
            // txtCurrent
            // 
            this.txtCurrent.IsChanged = false;
            this.txtCurrent.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtCurrent.IsNotValid = false;
            this.txtCurrent.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtCurrent, "txtCurrent");
            this.txtCurrent.Name = "txtCurrent";
            this.txtCurrent.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("txtCurrent.Properties.Appearance.BackColor")));
            this.txtCurrent.Properties.Appearance.Options.UseBackColor = true;
            this.txtCurrent.Properties.ReadOnly = true;
            this.txtCurrent.ReadOnly = true;
            // 
            // tvNameLabel
            // 
            resources.ApplyResources(this.tvNameLabel, "tvNameLabel");
            this.tvNameLabel.Name = "tvNameLabel";
            // 
            // txtFV
            // 
            this.txtFV.IsChanged = false;
            this.txtFV.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtFV.IsNotValid = false;
            this.txtFV.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtFV, "txtFV");
            this.txtFV.Name = "txtFV";
            this.txtFV.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("txtFV.Properties.Appearance.BackColor")));
            this.txtFV.Properties.Appearance.Options.UseBackColor = true;
            this.txtFV.Properties.ReadOnly = true;
            this.txtFV.ReadOnly = true;
            // 
            // lblTV
            // 
            resources.ApplyResources(this.lblTV, "lblTV");
            this.lblTV.Name = "lblTV";
            // 
            // svNameLabel
            // 
            resources.ApplyResources(this.svNameLabel, "svNameLabel");
            this.svNameLabel.Name = "svNameLabel";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // lblSV
            // 
            resources.ApplyResources(this.lblSV, "lblSV");
            this.lblSV.Name = "lblSV";
            // 
            // txtTV
            // 
            this.txtTV.IsChanged = false;
            this.txtTV.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtTV.IsNotValid = false;
            this.txtTV.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtTV, "txtTV");
            this.txtTV.Name = "txtTV";
            this.txtTV.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("txtTV.Properties.Appearance.BackColor")));
            this.txtTV.Properties.Appearance.Options.UseBackColor = true;
            this.txtTV.Properties.ReadOnly = true;
            this.txtTV.ReadOnly = true;
            // 
            // pvNameLabel
            // 
            resources.ApplyResources(this.pvNameLabel, "pvNameLabel");
            this.pvNameLabel.Name = "pvNameLabel";
            // 
            // porTextBox
            // 
            this.porTextBox.IsChanged = false;
            this.porTextBox.IsChangedColor = System.Drawing.Color.Yellow;
            this.porTextBox.IsNotValid = false;
            this.porTextBox.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.porTextBox, "porTextBox");
            this.porTextBox.Name = "porTextBox";
            this.porTextBox.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("porTextBox.Properties.Appearance.BackColor")));
            this.porTextBox.Properties.Appearance.Options.UseBackColor = true;
            this.porTextBox.Properties.ReadOnly = true;
            this.porTextBox.ReadOnly = true;
            // 
            // lblPV
            // 
            resources.ApplyResources(this.lblPV, "lblPV");
            this.lblPV.Name = "lblPV";
            // 
            // txtPV
            // 
            this.txtPV.IsChanged = false;
            this.txtPV.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtPV.IsNotValid = false;
            this.txtPV.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtPV, "txtPV");
            this.txtPV.Name = "txtPV";
            this.txtPV.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("txtPV.Properties.Appearance.BackColor")));
            this.txtPV.Properties.Appearance.Options.UseBackColor = true;
            this.txtPV.Properties.ReadOnly = true;
            this.txtPV.ReadOnly = true;
            // 
            // txtSV
            // 
            this.txtSV.IsChanged = false;
            this.txtSV.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtSV.IsNotValid = false;
            this.txtSV.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtSV, "txtSV");
            this.txtSV.Name = "txtSV";
            this.txtSV.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("txtSV.Properties.Appearance.BackColor")));
            this.txtSV.Properties.Appearance.Options.UseBackColor = true;
            this.txtSV.Properties.ReadOnly = true;
            this.txtSV.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // porUnitLabel
            // 
            resources.ApplyResources(this.porUnitLabel, "porUnitLabel");
            this.porUnitLabel.Name = "porUnitLabel";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // checkSeparateView
            // 
            resources.ApplyResources(this.checkSeparateView, "checkSeparateView");
            this.checkSeparateView.Name = "checkSeparateView";
            this.checkSeparateView.Tag = "Separate window";
            this.checkSeparateView.UseVisualStyleBackColor = true;
            this.checkSeparateView.CheckedChanged += new System.EventHandler(this.checkSeparateView_CheckedChanged);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Tag = "Odśwież";
            // 
            // checkEditContinuousReading
            // 
            resources.ApplyResources(this.checkEditContinuousReading, "checkEditContinuousReading");
            this.checkEditContinuousReading.Name = "checkEditContinuousReading";
            this.checkEditContinuousReading.Tag = "Odczyt ciągły";
            this.checkEditContinuousReading.UseVisualStyleBackColor = true;
            this.checkEditContinuousReading.CheckedChanged += new System.EventHandler(this.checkEditOdczytCiagly_CheckedChanged);
            // 
            // panelChart
            // 
            resources.ApplyResources(this.panelChart, "panelChart");
            this.panelChart.Controls.Add(this.oxyPlotControl1);
            this.panelChart.Name = "panelChart";
            // 
            // oxyPlotControl1
            // 
            resources.ApplyResources(this.oxyPlotControl1, "oxyPlotControl1");
            this.oxyPlotControl1.Name = "oxyPlotControl1";
            // 
            // checkedListBoxControl
            // 
            this.checkedListBoxControl.CheckOnClick = true;
            this.checkedListBoxControl.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            resources.ApplyResources(this.checkedListBoxControl, "checkedListBoxControl");
            this.checkedListBoxControl.Name = "checkedListBoxControl";
            this.checkedListBoxControl.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.checkedListBoxControl_ItemChecking);
            // 
            // gbxCharts
            // 
            resources.ApplyResources(this.gbxCharts, "gbxCharts");
            this.gbxCharts.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("gbxCharts.AppearanceCaption.Font")));
            this.gbxCharts.AppearanceCaption.Options.UseFont = true;
            this.gbxCharts.Controls.Add(this.panel1);
            this.gbxCharts.Controls.Add(this.panelChart);
            this.gbxCharts.Name = "gbxCharts";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnClearValuesInChart);
            this.panel1.Controls.Add(this.btnExportValues);
            this.panel1.Controls.Add(this.btnImportValues);
            this.panel1.Name = "panel1";
            // 
            // btnClearValuesInChart
            // 
            resources.ApplyResources(this.btnClearValuesInChart, "btnClearValuesInChart");
            this.btnClearValuesInChart.Name = "btnClearValuesInChart";
            // 
            // btnExportValues
            // 
            resources.ApplyResources(this.btnExportValues, "btnExportValues");
            this.btnExportValues.Name = "btnExportValues";
            this.btnExportValues.Tag = "Eksportuj zmierzone wartości do pliku";
            // 
            // btnImportValues
            // 
            resources.ApplyResources(this.btnImportValues, "btnImportValues");
            this.btnImportValues.Name = "btnImportValues";
            this.btnImportValues.Tag = "Importuj zapisane wartości do wykresu";
            // 
            // timerRealTimerData
            // 
            this.timerRealTimerData.Enabled = true;
            this.timerRealTimerData.Interval = 200;
            // 
            // PluginGui
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkedListBoxControl);
            this.Controls.Add(this.gbxCharts);
            this.Controls.Add(this.groupbox);
            this.MinimumSize = new System.Drawing.Size(900, 525);
            this.Name = "PluginGui";
            ((System.ComponentModel.ISupportInitialize)(this.groupbox)).EndInit();
            this.groupbox.ResumeLayout(false);
            this.groupbox.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.porTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSV.Properties)).EndInit();
            this.panelChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxCharts)).EndInit();
            this.gbxCharts.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public ChartOxyPlot.OxyPlotControl oxyPlotControl1;
        private System.Windows.Forms.Panel panelChart;
        private System.Windows.Forms.Panel panel1;

        DevExpress.XtraEditors.GroupControl groupbox;
        DevExpress.XtraEditors.LabelControl fvNameLabel;
        DevExpress.XtraEditors.LabelControl svNameLabel;
        DevExpress.XtraEditors.LabelControl tvNameLabel;
        CommonControls.TextBox txtFV;
        CommonControls.TextBox txtTV;
        CommonControls.TextBox txtSV;
        private System.Windows.Forms.Label porUnitLabel;
        DevExpress.XtraEditors.BaseButton btnImportValues;
        DevExpress.XtraEditors.BaseButton btnExportValues;
        DevExpress.XtraEditors.BaseButton btnRefresh;
        DevExpress.XtraEditors.SimpleButton btnClearValuesInChart;
        System.Windows.Forms.CheckBox checkEditContinuousReading;
        CommonControls.TextBox porTextBox;
        CommonControls.TextBox txtCurrent;
        CommonControls.TextBox txtPV;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl lblPV;
        DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl;
        DevExpress.XtraEditors.GroupControl gbxCharts;
        DevExpress.XtraEditors.LabelControl labelControl1;
        DevExpress.XtraEditors.LabelControl labelControl2;
        DevExpress.XtraEditors.LabelControl pvNameLabel;
        private DevExpress.XtraEditors.LabelControl lblSV;
        private DevExpress.XtraEditors.LabelControl lblTV;
        private DevExpress.XtraEditors.LabelControl lblFV;
        System.Windows.Forms.CheckBox checkSeparateView;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        System.Windows.Forms.Timer timerRealTimerData;
    }
}
