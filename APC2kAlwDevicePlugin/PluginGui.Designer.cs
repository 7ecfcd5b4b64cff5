namespace APC2kAlwDevicePlugin
{
    partial class PluginGui
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginGui));
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkControl = new DevExpress.XtraEditors.LabelControl();
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.lblLongTag = new DevExpress.XtraEditors.LabelControl();
            this.tbxLongTag = new CommonControls.TextBox();
            this.tbxProductCode = new CommonControls.TextBox();
            this.gbxRevisions = new DevExpress.XtraEditors.GroupControl();
            this.lblHartSoftwareRevision = new DevExpress.XtraEditors.LabelControl();
            this.lblAdcHardwareRevision = new DevExpress.XtraEditors.LabelControl();
            this.lblSlaveSoftwareRevision = new DevExpress.XtraEditors.LabelControl();
            this.lblMasterSoftwareRevision = new DevExpress.XtraEditors.LabelControl();
            this.lblCPUSoftwareRevision = new DevExpress.XtraEditors.LabelControl();
            this.lblCPUHardwareRevision = new DevExpress.XtraEditors.LabelControl();
            this.tbxHartSoftwareRevision = new CommonControls.TextBox();
            this.tbxAdcHardwareRevision = new CommonControls.TextBox();
            this.tbxSlaveSoftwareRevision = new CommonControls.TextBox();
            this.tbxMasterSoftwareRevision = new CommonControls.TextBox();
            this.tbxCPUSoftwareRevision = new CommonControls.TextBox();
            this.tbxCPUHardwareRevision = new CommonControls.TextBox();
            this.gbxLimits = new DevExpress.XtraEditors.GroupControl();
            this.lblTemperatureToUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblTemperatureFromUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblPressureToUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblPressureFromUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblTemperatureTo = new DevExpress.XtraEditors.LabelControl();
            this.lblPressureTo = new DevExpress.XtraEditors.LabelControl();
            this.lblTemperatureFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblPressureFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblTemperature = new DevExpress.XtraEditors.LabelControl();
            this.lblPressure = new DevExpress.XtraEditors.LabelControl();
            this.tbxTemperatureTo = new CommonControls.TextBox();
            this.tbxTemperatureFrom = new CommonControls.TextBox();
            this.tbxPressureTo = new CommonControls.TextBox();
            this.tbxPressureFrom = new CommonControls.TextBox();
            this.groupBox3 = new DevExpress.XtraEditors.GroupControl();
            this.rbtnUndoAnalogOutputTrim = new DevExpress.XtraEditors.CheckEdit();
            this.rbtnUndoSensorTrim = new DevExpress.XtraEditors.CheckEdit();
            this.rbtnUndoZeroTrim = new DevExpress.XtraEditors.CheckEdit();
            this.btnReset = new DevExpress.XtraEditors.BaseButton();
            this.gbxAnalogOutputConfig = new DevExpress.XtraEditors.GroupControl();
            this.gbxCurrent = new DevExpress.XtraEditors.GroupControl();
            this.lblOutputMode = new DevExpress.XtraEditors.LabelControl();
            this.outputModeLookUpEdit = new CommonControls.MyLookUpEdit();
            this.valuesAIFBModeBindingSource = new System.Windows.Forms.BindingSource();
            this.dataSetBindingSource = new System.Windows.Forms.BindingSource();
            this.lblAlarmCurrent = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentMode = new DevExpress.XtraEditors.LabelControl();
            this.cbxAlarmCurrent = new CommonControls.MyLookUpEdit();
            this.bindingSourceAlarmCurrent = new System.Windows.Forms.BindingSource();
            this.cbxCurrentMode = new CommonControls.MyLookUpEdit();
            this.bindingSourceCurrentMode = new System.Windows.Forms.BindingSource();
            this.gbxAlarms = new DevExpress.XtraEditors.GroupControl();
            this.cheOutOfRangeError = new CommonControls.CheckEdit();
            this.cheDs33Error = new CommonControls.CheckEdit();
            this.cheOscillatorError = new CommonControls.CheckEdit();
            this.cheEepromError = new CommonControls.CheckEdit();
            this.cheAdcError = new CommonControls.CheckEdit();
            this.cheHartError = new CommonControls.CheckEdit();
            this.tabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.filtrationGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.filtrationLabel = new DevExpress.XtraEditors.LabelControl();
            this.filtrationControl1 = new FiltrationControl();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.btnReadConfiguration = new DevExpress.XtraEditors.SimpleButton();
            this.btnWriteConfiguration = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxLongTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRevisions)).BeginInit();
            this.gbxRevisions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxHartSoftwareRevision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAdcHardwareRevision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSlaveSoftwareRevision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxMasterSoftwareRevision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCPUSoftwareRevision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCPUHardwareRevision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxLimits)).BeginInit();
            this.gbxLimits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTemperatureTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTemperatureFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPressureTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPressureFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnUndoAnalogOutputTrim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnUndoSensorTrim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnUndoZeroTrim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAnalogOutputConfig)).BeginInit();
            this.gbxAnalogOutputConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxCurrent)).BeginInit();
            this.gbxCurrent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputModeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valuesAIFBModeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAlarmCurrent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAlarmCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCurrentMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCurrentMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAlarms)).BeginInit();
            this.gbxAlarms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheOutOfRangeError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheDs33Error.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOscillatorError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheEepromError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAdcError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheHartError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filtrationGroupControl)).BeginInit();
            this.filtrationGroupControl.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Appearance.Options.UseFont = true;
            this.groupBox1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.AppearanceCaption.Font")));
            this.groupBox1.AppearanceCaption.Options.UseFont = true;
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.linkControl);
            this.groupBox1.Controls.Add(this.lblProductCode);
            this.groupBox1.Controls.Add(this.lblLongTag);
            this.groupBox1.Controls.Add(this.tbxLongTag);
            this.groupBox1.Controls.Add(this.tbxProductCode);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // linkControl
            // 
            this.linkControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("linkControl.Appearance.Font")));
            this.linkControl.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("linkControl.Appearance.ForeColor")));
            this.linkControl.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.linkControl, "linkControl");
            this.linkControl.Name = "linkControl";
            // 
            // lblProductCode
            // 
            resources.ApplyResources(this.lblProductCode, "lblProductCode");
            this.lblProductCode.Name = "lblProductCode";
            // 
            // lblLongTag
            // 
            resources.ApplyResources(this.lblLongTag, "lblLongTag");
            this.lblLongTag.Name = "lblLongTag";
            // 
            // tbxLongTag
            // 
            this.tbxLongTag.IsChanged = false;
            this.tbxLongTag.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxLongTag.IsNotValid = false;
            this.tbxLongTag.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.tbxLongTag, "tbxLongTag");
            this.tbxLongTag.Name = "tbxLongTag";
            this.tbxLongTag.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbxLongTag.Properties.Appearance.BackColor")));
            this.tbxLongTag.Properties.Appearance.Options.UseBackColor = true;
            this.tbxLongTag.ReadOnly = false;
            // 
            // tbxProductCode
            // 
            this.tbxProductCode.IsChanged = false;
            this.tbxProductCode.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxProductCode.IsNotValid = false;
            this.tbxProductCode.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.tbxProductCode, "tbxProductCode");
            this.tbxProductCode.Name = "tbxProductCode";
            this.tbxProductCode.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbxProductCode.Properties.Appearance.BackColor")));
            this.tbxProductCode.Properties.Appearance.Options.UseBackColor = true;
            this.tbxProductCode.Properties.ReadOnly = true;
            this.tbxProductCode.ReadOnly = true;
            // 
            // gbxRevisions
            // 
            this.gbxRevisions.Appearance.Options.UseFont = true;
            this.gbxRevisions.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("gbxRevisions.AppearanceCaption.Font")));
            this.gbxRevisions.AppearanceCaption.Options.UseFont = true;
            this.gbxRevisions.Controls.Add(this.lblHartSoftwareRevision);
            this.gbxRevisions.Controls.Add(this.lblAdcHardwareRevision);
            this.gbxRevisions.Controls.Add(this.lblSlaveSoftwareRevision);
            this.gbxRevisions.Controls.Add(this.lblMasterSoftwareRevision);
            this.gbxRevisions.Controls.Add(this.lblCPUSoftwareRevision);
            this.gbxRevisions.Controls.Add(this.lblCPUHardwareRevision);
            this.gbxRevisions.Controls.Add(this.tbxHartSoftwareRevision);
            this.gbxRevisions.Controls.Add(this.tbxAdcHardwareRevision);
            this.gbxRevisions.Controls.Add(this.tbxSlaveSoftwareRevision);
            this.gbxRevisions.Controls.Add(this.tbxMasterSoftwareRevision);
            this.gbxRevisions.Controls.Add(this.tbxCPUSoftwareRevision);
            this.gbxRevisions.Controls.Add(this.tbxCPUHardwareRevision);
            resources.ApplyResources(this.gbxRevisions, "gbxRevisions");
            this.gbxRevisions.Name = "gbxRevisions";
            // 
            // lblHartSoftwareRevision
            // 
            resources.ApplyResources(this.lblHartSoftwareRevision, "lblHartSoftwareRevision");
            this.lblHartSoftwareRevision.Name = "lblHartSoftwareRevision";
            // 
            // lblAdcHardwareRevision
            // 
            resources.ApplyResources(this.lblAdcHardwareRevision, "lblAdcHardwareRevision");
            this.lblAdcHardwareRevision.Name = "lblAdcHardwareRevision";
            // 
            // lblSlaveSoftwareRevision
            // 
            resources.ApplyResources(this.lblSlaveSoftwareRevision, "lblSlaveSoftwareRevision");
            this.lblSlaveSoftwareRevision.Name = "lblSlaveSoftwareRevision";
            // 
            // lblMasterSoftwareRevision
            // 
            resources.ApplyResources(this.lblMasterSoftwareRevision, "lblMasterSoftwareRevision");
            this.lblMasterSoftwareRevision.Name = "lblMasterSoftwareRevision";
            // 
            // lblCPUSoftwareRevision
            // 
            resources.ApplyResources(this.lblCPUSoftwareRevision, "lblCPUSoftwareRevision");
            this.lblCPUSoftwareRevision.Name = "lblCPUSoftwareRevision";
            // 
            // lblCPUHardwareRevision
            // 
            resources.ApplyResources(this.lblCPUHardwareRevision, "lblCPUHardwareRevision");
            this.lblCPUHardwareRevision.Name = "lblCPUHardwareRevision";
            // 
            // tbxHartSoftwareRevision
            // 
            this.tbxHartSoftwareRevision.IsChanged = false;
            this.tbxHartSoftwareRevision.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxHartSoftwareRevision.IsNotValid = false;
            this.tbxHartSoftwareRevision.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.tbxHartSoftwareRevision, "tbxHartSoftwareRevision");
            this.tbxHartSoftwareRevision.Name = "tbxHartSoftwareRevision";
            this.tbxHartSoftwareRevision.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbxHartSoftwareRevision.Properties.Appearance.BackColor")));
            this.tbxHartSoftwareRevision.Properties.Appearance.Options.UseBackColor = true;
            this.tbxHartSoftwareRevision.Properties.ReadOnly = true;
            this.tbxHartSoftwareRevision.ReadOnly = true;
            // 
            // tbxAdcHardwareRevision
            // 
            this.tbxAdcHardwareRevision.IsChanged = false;
            this.tbxAdcHardwareRevision.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxAdcHardwareRevision.IsNotValid = false;
            this.tbxAdcHardwareRevision.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.tbxAdcHardwareRevision, "tbxAdcHardwareRevision");
            this.tbxAdcHardwareRevision.Name = "tbxAdcHardwareRevision";
            this.tbxAdcHardwareRevision.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbxAdcHardwareRevision.Properties.Appearance.BackColor")));
            this.tbxAdcHardwareRevision.Properties.Appearance.Options.UseBackColor = true;
            this.tbxAdcHardwareRevision.Properties.ReadOnly = true;
            this.tbxAdcHardwareRevision.ReadOnly = true;
            // 
            // tbxSlaveSoftwareRevision
            // 
            this.tbxSlaveSoftwareRevision.IsChanged = false;
            this.tbxSlaveSoftwareRevision.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxSlaveSoftwareRevision.IsNotValid = false;
            this.tbxSlaveSoftwareRevision.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.tbxSlaveSoftwareRevision, "tbxSlaveSoftwareRevision");
            this.tbxSlaveSoftwareRevision.Name = "tbxSlaveSoftwareRevision";
            this.tbxSlaveSoftwareRevision.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbxSlaveSoftwareRevision.Properties.Appearance.BackColor")));
            this.tbxSlaveSoftwareRevision.Properties.Appearance.Options.UseBackColor = true;
            this.tbxSlaveSoftwareRevision.Properties.ReadOnly = true;
            this.tbxSlaveSoftwareRevision.ReadOnly = true;
            // 
            // tbxMasterSoftwareRevision
            // 
            this.tbxMasterSoftwareRevision.IsChanged = false;
            this.tbxMasterSoftwareRevision.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxMasterSoftwareRevision.IsNotValid = false;
            this.tbxMasterSoftwareRevision.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.tbxMasterSoftwareRevision, "tbxMasterSoftwareRevision");
            this.tbxMasterSoftwareRevision.Name = "tbxMasterSoftwareRevision";
            this.tbxMasterSoftwareRevision.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbxMasterSoftwareRevision.Properties.Appearance.BackColor")));
            this.tbxMasterSoftwareRevision.Properties.Appearance.Options.UseBackColor = true;
            this.tbxMasterSoftwareRevision.Properties.ReadOnly = true;
            this.tbxMasterSoftwareRevision.ReadOnly = true;
            // 
            // tbxCPUSoftwareRevision
            // 
            this.tbxCPUSoftwareRevision.IsChanged = false;
            this.tbxCPUSoftwareRevision.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxCPUSoftwareRevision.IsNotValid = false;
            this.tbxCPUSoftwareRevision.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.tbxCPUSoftwareRevision, "tbxCPUSoftwareRevision");
            this.tbxCPUSoftwareRevision.Name = "tbxCPUSoftwareRevision";
            this.tbxCPUSoftwareRevision.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbxCPUSoftwareRevision.Properties.Appearance.BackColor")));
            this.tbxCPUSoftwareRevision.Properties.Appearance.Options.UseBackColor = true;
            this.tbxCPUSoftwareRevision.Properties.ReadOnly = true;
            this.tbxCPUSoftwareRevision.ReadOnly = true;
            // 
            // tbxCPUHardwareRevision
            // 
            this.tbxCPUHardwareRevision.IsChanged = false;
            this.tbxCPUHardwareRevision.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxCPUHardwareRevision.IsNotValid = false;
            this.tbxCPUHardwareRevision.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.tbxCPUHardwareRevision, "tbxCPUHardwareRevision");
            this.tbxCPUHardwareRevision.Name = "tbxCPUHardwareRevision";
            this.tbxCPUHardwareRevision.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbxCPUHardwareRevision.Properties.Appearance.BackColor")));
            this.tbxCPUHardwareRevision.Properties.Appearance.Options.UseBackColor = true;
            this.tbxCPUHardwareRevision.Properties.ReadOnly = true;
            this.tbxCPUHardwareRevision.ReadOnly = true;
            // 
            // gbxLimits
            // 
            this.gbxLimits.Appearance.Options.UseFont = true;
            this.gbxLimits.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("gbxLimits.AppearanceCaption.Font")));
            this.gbxLimits.AppearanceCaption.Options.UseFont = true;
            this.gbxLimits.Controls.Add(this.lblTemperatureToUnit);
            this.gbxLimits.Controls.Add(this.lblTemperatureFromUnit);
            this.gbxLimits.Controls.Add(this.lblPressureToUnit);
            this.gbxLimits.Controls.Add(this.lblPressureFromUnit);
            this.gbxLimits.Controls.Add(this.lblTemperatureTo);
            this.gbxLimits.Controls.Add(this.lblPressureTo);
            this.gbxLimits.Controls.Add(this.lblTemperatureFrom);
            this.gbxLimits.Controls.Add(this.lblPressureFrom);
            this.gbxLimits.Controls.Add(this.lblTemperature);
            this.gbxLimits.Controls.Add(this.lblPressure);
            this.gbxLimits.Controls.Add(this.tbxTemperatureTo);
            this.gbxLimits.Controls.Add(this.tbxTemperatureFrom);
            this.gbxLimits.Controls.Add(this.tbxPressureTo);
            this.gbxLimits.Controls.Add(this.tbxPressureFrom);
            resources.ApplyResources(this.gbxLimits, "gbxLimits");
            this.gbxLimits.Name = "gbxLimits";
            // 
            // lblTemperatureToUnit
            // 
            resources.ApplyResources(this.lblTemperatureToUnit, "lblTemperatureToUnit");
            this.lblTemperatureToUnit.Name = "lblTemperatureToUnit";
            // 
            // lblTemperatureFromUnit
            // 
            resources.ApplyResources(this.lblTemperatureFromUnit, "lblTemperatureFromUnit");
            this.lblTemperatureFromUnit.Name = "lblTemperatureFromUnit";
            // 
            // lblPressureToUnit
            // 
            resources.ApplyResources(this.lblPressureToUnit, "lblPressureToUnit");
            this.lblPressureToUnit.Name = "lblPressureToUnit";
            // 
            // lblPressureFromUnit
            // 
            resources.ApplyResources(this.lblPressureFromUnit, "lblPressureFromUnit");
            this.lblPressureFromUnit.Name = "lblPressureFromUnit";
            // 
            // lblTemperatureTo
            // 
            resources.ApplyResources(this.lblTemperatureTo, "lblTemperatureTo");
            this.lblTemperatureTo.Name = "lblTemperatureTo";
            // 
            // lblPressureTo
            // 
            resources.ApplyResources(this.lblPressureTo, "lblPressureTo");
            this.lblPressureTo.Name = "lblPressureTo";
            // 
            // lblTemperatureFrom
            // 
            resources.ApplyResources(this.lblTemperatureFrom, "lblTemperatureFrom");
            this.lblTemperatureFrom.Name = "lblTemperatureFrom";
            // 
            // lblPressureFrom
            // 
            resources.ApplyResources(this.lblPressureFrom, "lblPressureFrom");
            this.lblPressureFrom.Name = "lblPressureFrom";
            // 
            // lblTemperature
            // 
            resources.ApplyResources(this.lblTemperature, "lblTemperature");
            this.lblTemperature.Name = "lblTemperature";
            // 
            // lblPressure
            // 
            resources.ApplyResources(this.lblPressure, "lblPressure");
            this.lblPressure.Name = "lblPressure";
            // 
            // tbxTemperatureTo
            // 
            this.tbxTemperatureTo.IsChanged = false;
            this.tbxTemperatureTo.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxTemperatureTo.IsNotValid = false;
            this.tbxTemperatureTo.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.tbxTemperatureTo, "tbxTemperatureTo");
            this.tbxTemperatureTo.Name = "tbxTemperatureTo";
            this.tbxTemperatureTo.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbxTemperatureTo.Properties.Appearance.BackColor")));
            this.tbxTemperatureTo.Properties.Appearance.Options.UseBackColor = true;
            this.tbxTemperatureTo.Properties.ReadOnly = true;
            this.tbxTemperatureTo.ReadOnly = true;
            // 
            // tbxTemperatureFrom
            // 
            this.tbxTemperatureFrom.IsChanged = false;
            this.tbxTemperatureFrom.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxTemperatureFrom.IsNotValid = false;
            this.tbxTemperatureFrom.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.tbxTemperatureFrom, "tbxTemperatureFrom");
            this.tbxTemperatureFrom.Name = "tbxTemperatureFrom";
            this.tbxTemperatureFrom.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbxTemperatureFrom.Properties.Appearance.BackColor")));
            this.tbxTemperatureFrom.Properties.Appearance.Options.UseBackColor = true;
            this.tbxTemperatureFrom.Properties.ReadOnly = true;
            this.tbxTemperatureFrom.ReadOnly = true;
            // 
            // tbxPressureTo
            // 
            this.tbxPressureTo.IsChanged = false;
            this.tbxPressureTo.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxPressureTo.IsNotValid = false;
            this.tbxPressureTo.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.tbxPressureTo, "tbxPressureTo");
            this.tbxPressureTo.Name = "tbxPressureTo";
            this.tbxPressureTo.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbxPressureTo.Properties.Appearance.BackColor")));
            this.tbxPressureTo.Properties.Appearance.Options.UseBackColor = true;
            this.tbxPressureTo.Properties.ReadOnly = true;
            this.tbxPressureTo.ReadOnly = true;
            // 
            // tbxPressureFrom
            // 
            this.tbxPressureFrom.IsChanged = false;
            this.tbxPressureFrom.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxPressureFrom.IsNotValid = false;
            this.tbxPressureFrom.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.tbxPressureFrom, "tbxPressureFrom");
            this.tbxPressureFrom.Name = "tbxPressureFrom";
            this.tbxPressureFrom.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbxPressureFrom.Properties.Appearance.BackColor")));
            this.tbxPressureFrom.Properties.Appearance.Options.UseBackColor = true;
            this.tbxPressureFrom.Properties.ReadOnly = true;
            this.tbxPressureFrom.ReadOnly = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Appearance.Options.UseFont = true;
            this.groupBox3.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupBox3.AppearanceCaption.Font")));
            this.groupBox3.AppearanceCaption.Options.UseFont = true;
            this.groupBox3.Controls.Add(this.rbtnUndoAnalogOutputTrim);
            this.groupBox3.Controls.Add(this.rbtnUndoSensorTrim);
            this.groupBox3.Controls.Add(this.rbtnUndoZeroTrim);
            this.groupBox3.Controls.Add(this.btnReset);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            // 
            // rbtnUndoAnalogOutputTrim
            // 
            resources.ApplyResources(this.rbtnUndoAnalogOutputTrim, "rbtnUndoAnalogOutputTrim");
            this.rbtnUndoAnalogOutputTrim.Name = "rbtnUndoAnalogOutputTrim";
            this.rbtnUndoAnalogOutputTrim.Properties.Caption = resources.GetString("rbtnUndoAnalogOutputTrim.Properties.Caption");
            this.rbtnUndoAnalogOutputTrim.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbtnUndoAnalogOutputTrim.Properties.RadioGroupIndex = 4;
            this.rbtnUndoAnalogOutputTrim.TabStop = false;
            // 
            // rbtnUndoSensorTrim
            // 
            resources.ApplyResources(this.rbtnUndoSensorTrim, "rbtnUndoSensorTrim");
            this.rbtnUndoSensorTrim.Name = "rbtnUndoSensorTrim";
            this.rbtnUndoSensorTrim.Properties.Caption = resources.GetString("rbtnUndoSensorTrim.Properties.Caption");
            this.rbtnUndoSensorTrim.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbtnUndoSensorTrim.Properties.RadioGroupIndex = 4;
            this.rbtnUndoSensorTrim.TabStop = false;
            // 
            // rbtnUndoZeroTrim
            // 
            resources.ApplyResources(this.rbtnUndoZeroTrim, "rbtnUndoZeroTrim");
            this.rbtnUndoZeroTrim.Name = "rbtnUndoZeroTrim";
            this.rbtnUndoZeroTrim.Properties.Caption = resources.GetString("rbtnUndoZeroTrim.Properties.Caption");
            this.rbtnUndoZeroTrim.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbtnUndoZeroTrim.Properties.RadioGroupIndex = 4;
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            // 
            // gbxAnalogOutputConfig
            // 
            this.gbxAnalogOutputConfig.Appearance.Options.UseFont = true;
            this.gbxAnalogOutputConfig.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("gbxAnalogOutputConfig.AppearanceCaption.Font")));
            this.gbxAnalogOutputConfig.AppearanceCaption.Options.UseFont = true;
            this.gbxAnalogOutputConfig.Controls.Add(this.gbxCurrent);
            this.gbxAnalogOutputConfig.Controls.Add(this.gbxAlarms);
            resources.ApplyResources(this.gbxAnalogOutputConfig, "gbxAnalogOutputConfig");
            this.gbxAnalogOutputConfig.Name = "gbxAnalogOutputConfig";
            // 
            // gbxCurrent
            // 
            this.gbxCurrent.Appearance.Options.UseFont = true;
            this.gbxCurrent.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("gbxCurrent.AppearanceCaption.Font")));
            this.gbxCurrent.AppearanceCaption.Options.UseFont = true;
            this.gbxCurrent.Controls.Add(this.lblOutputMode);
            this.gbxCurrent.Controls.Add(this.outputModeLookUpEdit);
            this.gbxCurrent.Controls.Add(this.lblAlarmCurrent);
            this.gbxCurrent.Controls.Add(this.lblCurrentMode);
            this.gbxCurrent.Controls.Add(this.cbxAlarmCurrent);
            this.gbxCurrent.Controls.Add(this.cbxCurrentMode);
            resources.ApplyResources(this.gbxCurrent, "gbxCurrent");
            this.gbxCurrent.Name = "gbxCurrent";
            // 
            // lblOutputMode
            // 
            resources.ApplyResources(this.lblOutputMode, "lblOutputMode");
            this.lblOutputMode.Name = "lblOutputMode";
            // 
            // outputModeLookUpEdit
            // 
            resources.ApplyResources(this.outputModeLookUpEdit, "outputModeLookUpEdit");
            this.outputModeLookUpEdit.IsChanged = false;
            this.outputModeLookUpEdit.IsChangedColor = System.Drawing.Color.Yellow;
            this.outputModeLookUpEdit.IsNotValid = false;
            this.outputModeLookUpEdit.IsNotValidColor = System.Drawing.Color.Red;
            this.outputModeLookUpEdit.Name = "outputModeLookUpEdit";
            this.outputModeLookUpEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("outputModeLookUpEdit.Properties.Appearance.BackColor")));
            this.outputModeLookUpEdit.Properties.Appearance.Options.UseBackColor = true;
            this.outputModeLookUpEdit.Properties.AutoSearchColumnIndex = 1;
            this.outputModeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("outputModeLookUpEdit.Properties.Buttons"))))});
            this.outputModeLookUpEdit.Properties.DataSource = this.valuesAIFBModeBindingSource;
            this.outputModeLookUpEdit.Properties.DisplayMember = "Name";
            this.outputModeLookUpEdit.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.outputModeLookUpEdit.Properties.ShowFooter = false;
            this.outputModeLookUpEdit.Properties.ShowHeader = false;
            this.outputModeLookUpEdit.Properties.ValueMember = "Name";
            // 
            // valuesAIFBModeBindingSource
            // 
            this.valuesAIFBModeBindingSource.DataMember = "ValuesAIFBMode";
            this.valuesAIFBModeBindingSource.DataSource = this.dataSetBindingSource;
            // 
            // dataSetBindingSource
            // 
            this.dataSetBindingSource.DataSource = typeof(AnalogInputDataSet);
            // 
            // lblAlarmCurrent
            // 
            resources.ApplyResources(this.lblAlarmCurrent, "lblAlarmCurrent");
            this.lblAlarmCurrent.Name = "lblAlarmCurrent";
            // 
            // lblCurrentMode
            // 
            resources.ApplyResources(this.lblCurrentMode, "lblCurrentMode");
            this.lblCurrentMode.Name = "lblCurrentMode";
            // 
            // cbxAlarmCurrent
            // 
            this.cbxAlarmCurrent.IsChanged = false;
            this.cbxAlarmCurrent.IsChangedColor = System.Drawing.Color.Yellow;
            this.cbxAlarmCurrent.IsNotValid = false;
            this.cbxAlarmCurrent.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cbxAlarmCurrent, "cbxAlarmCurrent");
            this.cbxAlarmCurrent.Name = "cbxAlarmCurrent";
            this.cbxAlarmCurrent.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cbxAlarmCurrent.Properties.Appearance.BackColor")));
            this.cbxAlarmCurrent.Properties.Appearance.Options.UseBackColor = true;
            this.cbxAlarmCurrent.Properties.AutoSearchColumnIndex = 1;
            this.cbxAlarmCurrent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxAlarmCurrent.Properties.Buttons"))))});
            this.cbxAlarmCurrent.Properties.DataSource = this.bindingSourceAlarmCurrent;
            this.cbxAlarmCurrent.Properties.DisplayMember = "Name";
            this.cbxAlarmCurrent.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.cbxAlarmCurrent.Properties.ShowFooter = false;
            this.cbxAlarmCurrent.Properties.ShowHeader = false;
            this.cbxAlarmCurrent.Properties.ValueMember = "Name";
            // 
            // bindingSourceAlarmCurrent
            // 
            this.bindingSourceAlarmCurrent.DataMember = "ValuesAlarmCurrent";
            this.bindingSourceAlarmCurrent.DataSource = this.dataSetBindingSource;
            // 
            // cbxCurrentMode
            // 
            this.cbxCurrentMode.IsChanged = false;
            this.cbxCurrentMode.IsChangedColor = System.Drawing.Color.Yellow;
            this.cbxCurrentMode.IsNotValid = false;
            this.cbxCurrentMode.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cbxCurrentMode, "cbxCurrentMode");
            this.cbxCurrentMode.Name = "cbxCurrentMode";
            this.cbxCurrentMode.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbxCurrentMode.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cbxCurrentMode.Properties.Appearance.BackColor")));
            this.cbxCurrentMode.Properties.Appearance.Options.UseBackColor = true;
            this.cbxCurrentMode.Properties.AutoSearchColumnIndex = 1;
            this.cbxCurrentMode.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cbxCurrentMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxCurrentMode.Properties.Buttons"))))});
            this.cbxCurrentMode.Properties.DataSource = this.bindingSourceCurrentMode;
            this.cbxCurrentMode.Properties.DisplayMember = "Name";
            this.cbxCurrentMode.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.cbxCurrentMode.Properties.ShowFooter = false;
            this.cbxCurrentMode.Properties.ShowHeader = false;
            this.cbxCurrentMode.Properties.ValueMember = "Name";
            // 
            // bindingSourceCurrentMode
            // 
            this.bindingSourceCurrentMode.AllowNew = false;
            this.bindingSourceCurrentMode.DataMember = "ValuesCurrentMode";
            this.bindingSourceCurrentMode.DataSource = this.dataSetBindingSource;
            // 
            // gbxAlarms
            // 
            this.gbxAlarms.Appearance.Options.UseFont = true;
            this.gbxAlarms.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("gbxAlarms.AppearanceCaption.Font")));
            this.gbxAlarms.AppearanceCaption.Options.UseFont = true;
            this.gbxAlarms.Controls.Add(this.cheOutOfRangeError);
            this.gbxAlarms.Controls.Add(this.cheDs33Error);
            this.gbxAlarms.Controls.Add(this.cheOscillatorError);
            this.gbxAlarms.Controls.Add(this.cheEepromError);
            this.gbxAlarms.Controls.Add(this.cheAdcError);
            this.gbxAlarms.Controls.Add(this.cheHartError);
            resources.ApplyResources(this.gbxAlarms, "gbxAlarms");
            this.gbxAlarms.Name = "gbxAlarms";
            // 
            // cheOutOfRangeError
            // 
            this.cheOutOfRangeError.IsChanged = false;
            this.cheOutOfRangeError.IsChangedColor = System.Drawing.Color.Yellow;
            this.cheOutOfRangeError.IsNotValid = false;
            this.cheOutOfRangeError.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cheOutOfRangeError, "cheOutOfRangeError");
            this.cheOutOfRangeError.Name = "cheOutOfRangeError";
            this.cheOutOfRangeError.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cheOutOfRangeError.Properties.Appearance.BackColor")));
            this.cheOutOfRangeError.Properties.Appearance.Options.UseBackColor = true;
            this.cheOutOfRangeError.Properties.Caption = resources.GetString("cheOutOfRangeError.Properties.Caption");
            this.cheOutOfRangeError.ReadonlyProperty = false;
            // 
            // cheDs33Error
            // 
            this.cheDs33Error.IsChanged = false;
            this.cheDs33Error.IsChangedColor = System.Drawing.Color.Yellow;
            this.cheDs33Error.IsNotValid = false;
            this.cheDs33Error.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cheDs33Error, "cheDs33Error");
            this.cheDs33Error.Name = "cheDs33Error";
            this.cheDs33Error.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cheDs33Error.Properties.Appearance.BackColor")));
            this.cheDs33Error.Properties.Appearance.Options.UseBackColor = true;
            this.cheDs33Error.Properties.Caption = resources.GetString("cheDs33Error.Properties.Caption");
            this.cheDs33Error.ReadonlyProperty = false;
            // 
            // cheOscillatorError
            // 
            this.cheOscillatorError.IsChanged = false;
            this.cheOscillatorError.IsChangedColor = System.Drawing.Color.Yellow;
            this.cheOscillatorError.IsNotValid = false;
            this.cheOscillatorError.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cheOscillatorError, "cheOscillatorError");
            this.cheOscillatorError.Name = "cheOscillatorError";
            this.cheOscillatorError.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cheOscillatorError.Properties.Appearance.BackColor")));
            this.cheOscillatorError.Properties.Appearance.Options.UseBackColor = true;
            this.cheOscillatorError.Properties.Caption = resources.GetString("cheOscillatorError.Properties.Caption");
            this.cheOscillatorError.ReadonlyProperty = false;
            // 
            // cheEepromError
            // 
            this.cheEepromError.IsChanged = false;
            this.cheEepromError.IsChangedColor = System.Drawing.Color.Yellow;
            this.cheEepromError.IsNotValid = false;
            this.cheEepromError.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cheEepromError, "cheEepromError");
            this.cheEepromError.Name = "cheEepromError";
            this.cheEepromError.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cheEepromError.Properties.Appearance.BackColor")));
            this.cheEepromError.Properties.Appearance.Options.UseBackColor = true;
            this.cheEepromError.Properties.Caption = resources.GetString("cheEepromError.Properties.Caption");
            this.cheEepromError.ReadonlyProperty = false;
            // 
            // cheAdcError
            // 
            this.cheAdcError.IsChanged = false;
            this.cheAdcError.IsChangedColor = System.Drawing.Color.Yellow;
            this.cheAdcError.IsNotValid = false;
            this.cheAdcError.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cheAdcError, "cheAdcError");
            this.cheAdcError.Name = "cheAdcError";
            this.cheAdcError.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cheAdcError.Properties.Appearance.BackColor")));
            this.cheAdcError.Properties.Appearance.Options.UseBackColor = true;
            this.cheAdcError.Properties.Caption = resources.GetString("cheAdcError.Properties.Caption");
            this.cheAdcError.ReadonlyProperty = false;
            // 
            // cheHartError
            // 
            this.cheHartError.IsChanged = false;
            this.cheHartError.IsChangedColor = System.Drawing.Color.Yellow;
            this.cheHartError.IsNotValid = false;
            this.cheHartError.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cheHartError, "cheHartError");
            this.cheHartError.Name = "cheHartError";
            this.cheHartError.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cheHartError.Properties.Appearance.BackColor")));
            this.cheHartError.Properties.Appearance.Options.UseBackColor = true;
            this.cheHartError.Properties.Caption = resources.GetString("cheHartError.Properties.Caption");
            this.cheHartError.ReadonlyProperty = false;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Appearance.Options.UseFont = true;
            this.tabControl1.AppearancePage.PageClient.Options.UseFont = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.tabPage1;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1,
            this.tabPage2});
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.filtrationGroupControl);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.gbxAnalogOutputConfig);
            this.tabPage1.Controls.Add(this.gbxLimits);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Name = "tabPage1";
            resources.ApplyResources(this.tabPage1, "tabPage1");
            // 
            // filtrationGroupControl
            // 
            this.filtrationGroupControl.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("filtrationGroupControl.AppearanceCaption.Font")));
            this.filtrationGroupControl.AppearanceCaption.Options.UseFont = true;
            this.filtrationGroupControl.Controls.Add(this.filtrationLabel);
            this.filtrationGroupControl.Controls.Add(this.filtrationControl1);
            resources.ApplyResources(this.filtrationGroupControl, "filtrationGroupControl");
            this.filtrationGroupControl.Name = "filtrationGroupControl";
            // 
            // filtrationLabel
            // 
            this.filtrationLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.filtrationLabel, "filtrationLabel");
            this.filtrationLabel.Name = "filtrationLabel";
            // 
            // filtrationControl1
            // 
            this.filtrationControl1.ControlType = FiltrationControlType.TrackBar;
            this.filtrationControl1.Filtration = 3;
            resources.ApplyResources(this.filtrationControl1, "filtrationControl1");
            this.filtrationControl1.Min = 3;
            this.filtrationControl1.Name = "filtrationControl1";
            this.filtrationControl1.Values = new string[] {
            "16",
            "32",
            "40",
            "48",
            "60",
            "101",
            "120",
            "120",
            "160",
            "200",
            "240",
            "320",
            "480"};
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gbxRevisions);
            this.tabPage2.Name = "tabPage2";
            resources.ApplyResources(this.tabPage2, "tabPage2");
            // 
            // btnReadConfiguration
            // 
            resources.ApplyResources(this.btnReadConfiguration, "btnReadConfiguration");
            this.btnReadConfiguration.Name = "btnReadConfiguration";
            // 
            // btnWriteConfiguration
            // 
            resources.ApplyResources(this.btnWriteConfiguration, "btnWriteConfiguration");
            this.btnWriteConfiguration.Name = "btnWriteConfiguration";
            // 
            // PluginGui
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnReadConfiguration);
            this.Controls.Add(this.btnWriteConfiguration);
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(680, 480);
            this.Name = "PluginGui";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxLongTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRevisions)).EndInit();
            this.gbxRevisions.ResumeLayout(false);
            this.gbxRevisions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxHartSoftwareRevision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAdcHardwareRevision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSlaveSoftwareRevision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxMasterSoftwareRevision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCPUSoftwareRevision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCPUHardwareRevision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxLimits)).EndInit();
            this.gbxLimits.ResumeLayout(false);
            this.gbxLimits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTemperatureTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTemperatureFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPressureTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPressureFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbtnUndoAnalogOutputTrim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnUndoSensorTrim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnUndoZeroTrim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAnalogOutputConfig)).EndInit();
            this.gbxAnalogOutputConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxCurrent)).EndInit();
            this.gbxCurrent.ResumeLayout(false);
            this.gbxCurrent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputModeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valuesAIFBModeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAlarmCurrent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAlarmCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCurrentMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCurrentMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAlarms)).EndInit();
            this.gbxAlarms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cheOutOfRangeError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheDs33Error.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOscillatorError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheEepromError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAdcError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheHartError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filtrationGroupControl)).EndInit();
            this.filtrationGroupControl.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupBox1;
        private CommonControls.TextBox tbxProductCode;
        private DevExpress.XtraEditors.GroupControl gbxRevisions;
        private CommonControls.TextBox tbxCPUHardwareRevision;
        private CommonControls.TextBox tbxCPUSoftwareRevision;
        private CommonControls.TextBox tbxMasterSoftwareRevision;
        private CommonControls.TextBox tbxSlaveSoftwareRevision;
        private CommonControls.TextBox tbxAdcHardwareRevision;
        private CommonControls.TextBox tbxHartSoftwareRevision;
        private DevExpress.XtraEditors.GroupControl gbxLimits;
        private CommonControls.TextBox tbxPressureFrom;
        private CommonControls.TextBox tbxPressureTo;
        private CommonControls.TextBox tbxTemperatureTo;
        private CommonControls.TextBox tbxTemperatureFrom;
        private DevExpress.XtraEditors.GroupControl groupBox3;
        private DevExpress.XtraEditors.BaseButton btnReset;
        private DevExpress.XtraEditors.GroupControl gbxAnalogOutputConfig;
        private DevExpress.XtraTab.XtraTabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private CommonControls.TextBox tbxLongTag;
        private DevExpress.XtraEditors.GroupControl gbxCurrent;
        private CommonControls.MyLookUpEdit cbxAlarmCurrent;
        private CommonControls.MyLookUpEdit cbxCurrentMode;
        private System.Windows.Forms.BindingSource bindingSourceCurrentMode;
        private System.Windows.Forms.BindingSource bindingSourceAlarmCurrent;
        private System.Windows.Forms.BindingSource dataSetBindingSource;
        private DevExpress.XtraEditors.LabelControl lblLongTag;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraEditors.LabelControl lblPressure;
        private DevExpress.XtraEditors.LabelControl lblTemperature;
        private DevExpress.XtraEditors.LabelControl lblPressureFrom;
        private DevExpress.XtraEditors.LabelControl lblTemperatureFrom;
        private DevExpress.XtraEditors.LabelControl lblPressureTo;
        private DevExpress.XtraEditors.LabelControl lblTemperatureTo;
        private DevExpress.XtraEditors.LabelControl lblPressureFromUnit;
        private DevExpress.XtraEditors.LabelControl lblPressureToUnit;
        private DevExpress.XtraEditors.LabelControl lblTemperatureFromUnit;
        private DevExpress.XtraEditors.LabelControl lblTemperatureToUnit;
        private DevExpress.XtraEditors.LabelControl lblCPUHardwareRevision;
        private DevExpress.XtraEditors.LabelControl lblCPUSoftwareRevision;
        private DevExpress.XtraEditors.LabelControl lblMasterSoftwareRevision;
        private DevExpress.XtraEditors.LabelControl lblSlaveSoftwareRevision;
        private DevExpress.XtraEditors.LabelControl lblAdcHardwareRevision;
        private DevExpress.XtraEditors.LabelControl lblHartSoftwareRevision;
        private DevExpress.XtraEditors.LabelControl lblCurrentMode;
        private DevExpress.XtraEditors.LabelControl lblAlarmCurrent;
        private DevExpress.XtraEditors.CheckEdit rbtnUndoZeroTrim;
        private DevExpress.XtraEditors.CheckEdit rbtnUndoSensorTrim;
        private DevExpress.XtraEditors.CheckEdit rbtnUndoAnalogOutputTrim;
        private DevExpress.XtraEditors.SimpleButton btnReadConfiguration;
        private DevExpress.XtraEditors.SimpleButton btnWriteConfiguration;
        private DevExpress.XtraEditors.LabelControl lblOutputMode;
        private CommonControls.MyLookUpEdit outputModeLookUpEdit;
        private System.Windows.Forms.BindingSource valuesAIFBModeBindingSource;
        private DevExpress.XtraEditors.GroupControl gbxAlarms;
        private CommonControls.CheckEdit cheDs33Error;
        private CommonControls.CheckEdit cheOscillatorError;
        private CommonControls.CheckEdit cheEepromError;
        private CommonControls.CheckEdit cheAdcError;
        private DevExpress.XtraEditors.GroupControl filtrationGroupControl;
        private DevExpress.XtraEditors.LabelControl filtrationLabel;
        private FiltrationControl filtrationControl1;
        private CommonControls.CheckEdit cheOutOfRangeError;
        private CommonControls.CheckEdit cheHartError;
        private DevExpress.XtraEditors.LabelControl linkControl;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
