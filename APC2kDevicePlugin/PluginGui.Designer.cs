namespace APC2kDevicePlugin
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginGui));
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.lblLongTag = new DevExpress.XtraEditors.LabelControl();
            this.tbxLongTag = new CommonControls.TextBox();
            this.tbxProductCode = new CommonControls.TextBox();
            this.gbxLimits = new DevExpress.XtraEditors.GroupControl();
            this.lblPressureFrom = new DevExpress.XtraEditors.LabelControl();
            this.tbxPressureFrom = new CommonControls.TextBox();
            this.lblTemperatureToUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblPressureToUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblTemperatureTo = new DevExpress.XtraEditors.LabelControl();
            this.lblTemperatureFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblTemperature = new DevExpress.XtraEditors.LabelControl();
            this.lblPressureTo = new DevExpress.XtraEditors.LabelControl();
            this.lblPressure = new DevExpress.XtraEditors.LabelControl();
            this.tbxTemperatureTo = new CommonControls.TextBox();
            this.tbxTemperatureFrom = new CommonControls.TextBox();
            this.tbxPressureTo = new CommonControls.TextBox();
            this.groupBox3 = new DevExpress.XtraEditors.GroupControl();
            this.btnReset = new DevExpress.XtraEditors.BaseButton();
            this.rbtnUndoAnalogOutputTrim = new System.Windows.Forms.RadioButton();
            this.rbtnUndoSensorTrim = new System.Windows.Forms.RadioButton();
            this.rbtnUndoZeroTrim = new System.Windows.Forms.RadioButton();
            this.gbxAnalogOutputConfig = new DevExpress.XtraEditors.GroupControl();
            this.gbxCurrent = new DevExpress.XtraEditors.GroupControl();
            this.lblAlarmCurrent = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentMode = new DevExpress.XtraEditors.LabelControl();
            this.cbxAlarmCurrent = new CommonControls.MyLookUpEdit();
            this.bindingSourceAlarmCurrent = new System.Windows.Forms.BindingSource();
            this.cbxCurrentMode = new CommonControls.MyLookUpEdit();
            this.bindingSourceCurrentMode = new System.Windows.Forms.BindingSource();
            this.gbxAlarms = new DevExpress.XtraEditors.GroupControl();
            this.cheHartModemError = new CommonControls.CheckEdit();
            this.cheOscillatorError = new CommonControls.CheckEdit();
            this.cheEepromError = new CommonControls.CheckEdit();
            this.cheAdcError = new CommonControls.CheckEdit();
            this.cheADCDynError = new CommonControls.CheckEdit();
            this.filtrationLabel = new DevExpress.XtraEditors.LabelControl();
            this.tabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.filtrationControl1 = new APC2kAlwDevicePlugin.FiltrationControl();
            this.btnReadConfiguration = new DevExpress.XtraEditors.SimpleButton();
            this.btnWriteConfiguration = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxLongTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxLimits)).BeginInit();
            this.gbxLimits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPressureFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTemperatureTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTemperatureFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPressureTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAnalogOutputConfig)).BeginInit();
            this.gbxAnalogOutputConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxCurrent)).BeginInit();
            this.gbxCurrent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAlarmCurrent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAlarmCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCurrentMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCurrentMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAlarms)).BeginInit();
            this.gbxAlarms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheHartModemError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOscillatorError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheEepromError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAdcError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheADCDynError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.AppearanceCaption.Font")));
            this.groupBox1.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupBox1.AppearanceCaption.GradientMode")));
            this.groupBox1.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("groupBox1.AppearanceCaption.Image")));
            this.groupBox1.AppearanceCaption.Options.UseFont = true;
            this.groupBox1.Controls.Add(this.lblProductCode);
            this.groupBox1.Controls.Add(this.lblLongTag);
            this.groupBox1.Controls.Add(this.tbxLongTag);
            this.groupBox1.Controls.Add(this.tbxProductCode);
            this.groupBox1.Name = "groupBox1";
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
            resources.ApplyResources(this.tbxLongTag, "tbxLongTag");
            this.tbxLongTag.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxLongTag.IsNotValidColor = System.Drawing.Color.Red;
            this.tbxLongTag.Name = "tbxLongTag";
            this.tbxLongTag.Properties.AccessibleDescription = resources.GetString("tbxLongTag.Properties.AccessibleDescription");
            this.tbxLongTag.Properties.AccessibleName = resources.GetString("tbxLongTag.Properties.AccessibleName");
            this.tbxLongTag.Properties.AutoHeight = ((bool)(resources.GetObject("tbxLongTag.Properties.AutoHeight")));
            this.tbxLongTag.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbxLongTag.Properties.Mask.AutoComplete")));
            this.tbxLongTag.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbxLongTag.Properties.Mask.BeepOnError")));
            this.tbxLongTag.Properties.Mask.EditMask = resources.GetString("tbxLongTag.Properties.Mask.EditMask");
            this.tbxLongTag.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbxLongTag.Properties.Mask.IgnoreMaskBlank")));
            this.tbxLongTag.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbxLongTag.Properties.Mask.MaskType")));
            this.tbxLongTag.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbxLongTag.Properties.Mask.PlaceHolder")));
            this.tbxLongTag.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbxLongTag.Properties.Mask.SaveLiteral")));
            this.tbxLongTag.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbxLongTag.Properties.Mask.ShowPlaceHolders")));
            this.tbxLongTag.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbxLongTag.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tbxLongTag.Properties.NullValuePrompt = resources.GetString("tbxLongTag.Properties.NullValuePrompt");
            this.tbxLongTag.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tbxLongTag.Properties.NullValuePromptShowForEmptyValue")));
            this.tbxLongTag.ReadOnly = false;
            // 
            // tbxProductCode
            // 
            resources.ApplyResources(this.tbxProductCode, "tbxProductCode");
            this.tbxProductCode.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxProductCode.IsNotValidColor = System.Drawing.Color.Red;
            this.tbxProductCode.Name = "tbxProductCode";
            this.tbxProductCode.Properties.AccessibleDescription = resources.GetString("tbxProductCode.Properties.AccessibleDescription");
            this.tbxProductCode.Properties.AccessibleName = resources.GetString("tbxProductCode.Properties.AccessibleName");
            this.tbxProductCode.Properties.AutoHeight = ((bool)(resources.GetObject("tbxProductCode.Properties.AutoHeight")));
            this.tbxProductCode.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbxProductCode.Properties.Mask.AutoComplete")));
            this.tbxProductCode.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbxProductCode.Properties.Mask.BeepOnError")));
            this.tbxProductCode.Properties.Mask.EditMask = resources.GetString("tbxProductCode.Properties.Mask.EditMask");
            this.tbxProductCode.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbxProductCode.Properties.Mask.IgnoreMaskBlank")));
            this.tbxProductCode.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbxProductCode.Properties.Mask.MaskType")));
            this.tbxProductCode.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbxProductCode.Properties.Mask.PlaceHolder")));
            this.tbxProductCode.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbxProductCode.Properties.Mask.SaveLiteral")));
            this.tbxProductCode.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbxProductCode.Properties.Mask.ShowPlaceHolders")));
            this.tbxProductCode.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbxProductCode.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tbxProductCode.Properties.NullValuePrompt = resources.GetString("tbxProductCode.Properties.NullValuePrompt");
            this.tbxProductCode.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tbxProductCode.Properties.NullValuePromptShowForEmptyValue")));
            this.tbxProductCode.Properties.ReadOnly = true;
            this.tbxProductCode.ReadOnly = true;
            // 
            // gbxLimits
            // 
            resources.ApplyResources(this.gbxLimits, "gbxLimits");
            this.gbxLimits.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("gbxLimits.AppearanceCaption.Font")));
            this.gbxLimits.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gbxLimits.AppearanceCaption.GradientMode")));
            this.gbxLimits.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("gbxLimits.AppearanceCaption.Image")));
            this.gbxLimits.AppearanceCaption.Options.UseFont = true;
            this.gbxLimits.Controls.Add(this.lblPressureFrom);
            this.gbxLimits.Controls.Add(this.tbxPressureFrom);
            this.gbxLimits.Controls.Add(this.lblTemperatureToUnit);
            this.gbxLimits.Controls.Add(this.lblPressureToUnit);
            this.gbxLimits.Controls.Add(this.lblTemperatureTo);
            this.gbxLimits.Controls.Add(this.lblTemperatureFrom);
            this.gbxLimits.Controls.Add(this.lblTemperature);
            this.gbxLimits.Controls.Add(this.lblPressureTo);
            this.gbxLimits.Controls.Add(this.lblPressure);
            this.gbxLimits.Controls.Add(this.tbxTemperatureTo);
            this.gbxLimits.Controls.Add(this.tbxTemperatureFrom);
            this.gbxLimits.Controls.Add(this.tbxPressureTo);
            this.gbxLimits.Name = "gbxLimits";
            // 
            // lblPressureFrom
            // 
            resources.ApplyResources(this.lblPressureFrom, "lblPressureFrom");
            this.lblPressureFrom.Name = "lblPressureFrom";
            // 
            // tbxPressureFrom
            // 
            resources.ApplyResources(this.tbxPressureFrom, "tbxPressureFrom");
            this.tbxPressureFrom.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxPressureFrom.IsNotValidColor = System.Drawing.Color.Red;
            this.tbxPressureFrom.Name = "tbxPressureFrom";
            this.tbxPressureFrom.Properties.AccessibleDescription = resources.GetString("tbxPressureFrom.Properties.AccessibleDescription");
            this.tbxPressureFrom.Properties.AccessibleName = resources.GetString("tbxPressureFrom.Properties.AccessibleName");
            this.tbxPressureFrom.Properties.AutoHeight = ((bool)(resources.GetObject("tbxPressureFrom.Properties.AutoHeight")));
            this.tbxPressureFrom.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbxPressureFrom.Properties.Mask.AutoComplete")));
            this.tbxPressureFrom.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbxPressureFrom.Properties.Mask.BeepOnError")));
            this.tbxPressureFrom.Properties.Mask.EditMask = resources.GetString("tbxPressureFrom.Properties.Mask.EditMask");
            this.tbxPressureFrom.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbxPressureFrom.Properties.Mask.IgnoreMaskBlank")));
            this.tbxPressureFrom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbxPressureFrom.Properties.Mask.MaskType")));
            this.tbxPressureFrom.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbxPressureFrom.Properties.Mask.PlaceHolder")));
            this.tbxPressureFrom.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbxPressureFrom.Properties.Mask.SaveLiteral")));
            this.tbxPressureFrom.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbxPressureFrom.Properties.Mask.ShowPlaceHolders")));
            this.tbxPressureFrom.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbxPressureFrom.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tbxPressureFrom.Properties.NullValuePrompt = resources.GetString("tbxPressureFrom.Properties.NullValuePrompt");
            this.tbxPressureFrom.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tbxPressureFrom.Properties.NullValuePromptShowForEmptyValue")));
            this.tbxPressureFrom.Properties.ReadOnly = true;
            this.tbxPressureFrom.ReadOnly = true;
            // 
            // lblTemperatureToUnit
            // 
            resources.ApplyResources(this.lblTemperatureToUnit, "lblTemperatureToUnit");
            this.lblTemperatureToUnit.Name = "lblTemperatureToUnit";
            // 
            // lblPressureToUnit
            // 
            resources.ApplyResources(this.lblPressureToUnit, "lblPressureToUnit");
            this.lblPressureToUnit.Name = "lblPressureToUnit";
            // 
            // lblTemperatureTo
            // 
            resources.ApplyResources(this.lblTemperatureTo, "lblTemperatureTo");
            this.lblTemperatureTo.Name = "lblTemperatureTo";
            // 
            // lblTemperatureFrom
            // 
            resources.ApplyResources(this.lblTemperatureFrom, "lblTemperatureFrom");
            this.lblTemperatureFrom.Name = "lblTemperatureFrom";
            // 
            // lblTemperature
            // 
            resources.ApplyResources(this.lblTemperature, "lblTemperature");
            this.lblTemperature.Name = "lblTemperature";
            // 
            // lblPressureTo
            // 
            resources.ApplyResources(this.lblPressureTo, "lblPressureTo");
            this.lblPressureTo.Name = "lblPressureTo";
            // 
            // lblPressure
            // 
            resources.ApplyResources(this.lblPressure, "lblPressure");
            this.lblPressure.Name = "lblPressure";
            // 
            // tbxTemperatureTo
            // 
            resources.ApplyResources(this.tbxTemperatureTo, "tbxTemperatureTo");
            this.tbxTemperatureTo.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxTemperatureTo.IsNotValidColor = System.Drawing.Color.Red;
            this.tbxTemperatureTo.Name = "tbxTemperatureTo";
            this.tbxTemperatureTo.Properties.AccessibleDescription = resources.GetString("tbxTemperatureTo.Properties.AccessibleDescription");
            this.tbxTemperatureTo.Properties.AccessibleName = resources.GetString("tbxTemperatureTo.Properties.AccessibleName");
            this.tbxTemperatureTo.Properties.AutoHeight = ((bool)(resources.GetObject("tbxTemperatureTo.Properties.AutoHeight")));
            this.tbxTemperatureTo.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbxTemperatureTo.Properties.Mask.AutoComplete")));
            this.tbxTemperatureTo.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbxTemperatureTo.Properties.Mask.BeepOnError")));
            this.tbxTemperatureTo.Properties.Mask.EditMask = resources.GetString("tbxTemperatureTo.Properties.Mask.EditMask");
            this.tbxTemperatureTo.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbxTemperatureTo.Properties.Mask.IgnoreMaskBlank")));
            this.tbxTemperatureTo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbxTemperatureTo.Properties.Mask.MaskType")));
            this.tbxTemperatureTo.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbxTemperatureTo.Properties.Mask.PlaceHolder")));
            this.tbxTemperatureTo.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbxTemperatureTo.Properties.Mask.SaveLiteral")));
            this.tbxTemperatureTo.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbxTemperatureTo.Properties.Mask.ShowPlaceHolders")));
            this.tbxTemperatureTo.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbxTemperatureTo.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tbxTemperatureTo.Properties.NullValuePrompt = resources.GetString("tbxTemperatureTo.Properties.NullValuePrompt");
            this.tbxTemperatureTo.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tbxTemperatureTo.Properties.NullValuePromptShowForEmptyValue")));
            this.tbxTemperatureTo.Properties.ReadOnly = true;
            this.tbxTemperatureTo.ReadOnly = true;
            // 
            // tbxTemperatureFrom
            // 
            resources.ApplyResources(this.tbxTemperatureFrom, "tbxTemperatureFrom");
            this.tbxTemperatureFrom.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxTemperatureFrom.IsNotValidColor = System.Drawing.Color.Red;
            this.tbxTemperatureFrom.Name = "tbxTemperatureFrom";
            this.tbxTemperatureFrom.Properties.AccessibleDescription = resources.GetString("tbxTemperatureFrom.Properties.AccessibleDescription");
            this.tbxTemperatureFrom.Properties.AccessibleName = resources.GetString("tbxTemperatureFrom.Properties.AccessibleName");
            this.tbxTemperatureFrom.Properties.AutoHeight = ((bool)(resources.GetObject("tbxTemperatureFrom.Properties.AutoHeight")));
            this.tbxTemperatureFrom.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbxTemperatureFrom.Properties.Mask.AutoComplete")));
            this.tbxTemperatureFrom.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbxTemperatureFrom.Properties.Mask.BeepOnError")));
            this.tbxTemperatureFrom.Properties.Mask.EditMask = resources.GetString("tbxTemperatureFrom.Properties.Mask.EditMask");
            this.tbxTemperatureFrom.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbxTemperatureFrom.Properties.Mask.IgnoreMaskBlank")));
            this.tbxTemperatureFrom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbxTemperatureFrom.Properties.Mask.MaskType")));
            this.tbxTemperatureFrom.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbxTemperatureFrom.Properties.Mask.PlaceHolder")));
            this.tbxTemperatureFrom.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbxTemperatureFrom.Properties.Mask.SaveLiteral")));
            this.tbxTemperatureFrom.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbxTemperatureFrom.Properties.Mask.ShowPlaceHolders")));
            this.tbxTemperatureFrom.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbxTemperatureFrom.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tbxTemperatureFrom.Properties.NullValuePrompt = resources.GetString("tbxTemperatureFrom.Properties.NullValuePrompt");
            this.tbxTemperatureFrom.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tbxTemperatureFrom.Properties.NullValuePromptShowForEmptyValue")));
            this.tbxTemperatureFrom.Properties.ReadOnly = true;
            this.tbxTemperatureFrom.ReadOnly = true;
            // 
            // tbxPressureTo
            // 
            resources.ApplyResources(this.tbxPressureTo, "tbxPressureTo");
            this.tbxPressureTo.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxPressureTo.IsNotValidColor = System.Drawing.Color.Red;
            this.tbxPressureTo.Name = "tbxPressureTo";
            this.tbxPressureTo.Properties.AccessibleDescription = resources.GetString("tbxPressureTo.Properties.AccessibleDescription");
            this.tbxPressureTo.Properties.AccessibleName = resources.GetString("tbxPressureTo.Properties.AccessibleName");
            this.tbxPressureTo.Properties.AutoHeight = ((bool)(resources.GetObject("tbxPressureTo.Properties.AutoHeight")));
            this.tbxPressureTo.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbxPressureTo.Properties.Mask.AutoComplete")));
            this.tbxPressureTo.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbxPressureTo.Properties.Mask.BeepOnError")));
            this.tbxPressureTo.Properties.Mask.EditMask = resources.GetString("tbxPressureTo.Properties.Mask.EditMask");
            this.tbxPressureTo.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbxPressureTo.Properties.Mask.IgnoreMaskBlank")));
            this.tbxPressureTo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbxPressureTo.Properties.Mask.MaskType")));
            this.tbxPressureTo.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbxPressureTo.Properties.Mask.PlaceHolder")));
            this.tbxPressureTo.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbxPressureTo.Properties.Mask.SaveLiteral")));
            this.tbxPressureTo.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbxPressureTo.Properties.Mask.ShowPlaceHolders")));
            this.tbxPressureTo.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbxPressureTo.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tbxPressureTo.Properties.NullValuePrompt = resources.GetString("tbxPressureTo.Properties.NullValuePrompt");
            this.tbxPressureTo.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tbxPressureTo.Properties.NullValuePromptShowForEmptyValue")));
            this.tbxPressureTo.Properties.ReadOnly = true;
            this.tbxPressureTo.ReadOnly = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupBox3.AppearanceCaption.Font")));
            this.groupBox3.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupBox3.AppearanceCaption.GradientMode")));
            this.groupBox3.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("groupBox3.AppearanceCaption.Image")));
            this.groupBox3.AppearanceCaption.Options.UseFont = true;
            this.groupBox3.Controls.Add(this.btnReset);
            this.groupBox3.Controls.Add(this.rbtnUndoAnalogOutputTrim);
            this.groupBox3.Controls.Add(this.rbtnUndoSensorTrim);
            this.groupBox3.Controls.Add(this.rbtnUndoZeroTrim);
            this.groupBox3.Name = "groupBox3";
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            // 
            // rbtnUndoAnalogOutputTrim
            // 
            resources.ApplyResources(this.rbtnUndoAnalogOutputTrim, "rbtnUndoAnalogOutputTrim");
            this.rbtnUndoAnalogOutputTrim.Name = "rbtnUndoAnalogOutputTrim";
            this.rbtnUndoAnalogOutputTrim.UseVisualStyleBackColor = true;
            // 
            // rbtnUndoSensorTrim
            // 
            resources.ApplyResources(this.rbtnUndoSensorTrim, "rbtnUndoSensorTrim");
            this.rbtnUndoSensorTrim.Name = "rbtnUndoSensorTrim";
            this.rbtnUndoSensorTrim.UseVisualStyleBackColor = true;
            // 
            // rbtnUndoZeroTrim
            // 
            resources.ApplyResources(this.rbtnUndoZeroTrim, "rbtnUndoZeroTrim");
            this.rbtnUndoZeroTrim.Checked = true;
            this.rbtnUndoZeroTrim.Name = "rbtnUndoZeroTrim";
            this.rbtnUndoZeroTrim.TabStop = true;
            this.rbtnUndoZeroTrim.UseVisualStyleBackColor = true;
            // 
            // gbxAnalogOutputConfig
            // 
            resources.ApplyResources(this.gbxAnalogOutputConfig, "gbxAnalogOutputConfig");
            this.gbxAnalogOutputConfig.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("gbxAnalogOutputConfig.AppearanceCaption.Font")));
            this.gbxAnalogOutputConfig.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gbxAnalogOutputConfig.AppearanceCaption.GradientMode")));
            this.gbxAnalogOutputConfig.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("gbxAnalogOutputConfig.AppearanceCaption.Image")));
            this.gbxAnalogOutputConfig.AppearanceCaption.Options.UseFont = true;
            this.gbxAnalogOutputConfig.Controls.Add(this.gbxCurrent);
            this.gbxAnalogOutputConfig.Controls.Add(this.gbxAlarms);
            this.gbxAnalogOutputConfig.Name = "gbxAnalogOutputConfig";
            // 
            // gbxCurrent
            // 
            resources.ApplyResources(this.gbxCurrent, "gbxCurrent");
            this.gbxCurrent.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("gbxCurrent.AppearanceCaption.Font")));
            this.gbxCurrent.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gbxCurrent.AppearanceCaption.GradientMode")));
            this.gbxCurrent.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("gbxCurrent.AppearanceCaption.Image")));
            this.gbxCurrent.AppearanceCaption.Options.UseFont = true;
            this.gbxCurrent.Controls.Add(this.lblAlarmCurrent);
            this.gbxCurrent.Controls.Add(this.lblCurrentMode);
            this.gbxCurrent.Controls.Add(this.cbxAlarmCurrent);
            this.gbxCurrent.Controls.Add(this.cbxCurrentMode);
            this.gbxCurrent.Name = "gbxCurrent";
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
            resources.ApplyResources(this.cbxAlarmCurrent, "cbxAlarmCurrent");
            this.cbxAlarmCurrent.IsChangedColor = System.Drawing.Color.Yellow;
            this.cbxAlarmCurrent.IsNotValidColor = System.Drawing.Color.Red;
            this.cbxAlarmCurrent.Name = "cbxAlarmCurrent";
            this.cbxAlarmCurrent.Properties.AccessibleDescription = resources.GetString("cbxAlarmCurrent.Properties.AccessibleDescription");
            this.cbxAlarmCurrent.Properties.AccessibleName = resources.GetString("cbxAlarmCurrent.Properties.AccessibleName");
            this.cbxAlarmCurrent.Properties.AutoHeight = ((bool)(resources.GetObject("cbxAlarmCurrent.Properties.AutoHeight")));
            this.cbxAlarmCurrent.Properties.AutoSearchColumnIndex = 1;
            this.cbxAlarmCurrent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxAlarmCurrent.Properties.Buttons"))))});
            this.cbxAlarmCurrent.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cbxAlarmCurrent.Properties.Columns"), resources.GetString("cbxAlarmCurrent.Properties.Columns1"), ((int)(resources.GetObject("cbxAlarmCurrent.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("cbxAlarmCurrent.Properties.Columns3"))), resources.GetString("cbxAlarmCurrent.Properties.Columns4"), ((bool)(resources.GetObject("cbxAlarmCurrent.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cbxAlarmCurrent.Properties.Columns6"))))});
            this.cbxAlarmCurrent.Properties.DataSource = this.bindingSourceAlarmCurrent;
            this.cbxAlarmCurrent.Properties.DisplayMember = "Value";
            this.cbxAlarmCurrent.Properties.NullValuePrompt = resources.GetString("cbxAlarmCurrent.Properties.NullValuePrompt");
            this.cbxAlarmCurrent.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbxAlarmCurrent.Properties.NullValuePromptShowForEmptyValue")));
            this.cbxAlarmCurrent.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.cbxAlarmCurrent.Properties.ShowFooter = false;
            this.cbxAlarmCurrent.Properties.ShowHeader = false;
            this.cbxAlarmCurrent.Properties.ValueMember = "Value";
            // 
            // bindingSourceAlarmCurrent
            // 
            this.bindingSourceAlarmCurrent.DataSource = typeof(LookUpEditValues);
            // 
            // cbxCurrentMode
            // 
            resources.ApplyResources(this.cbxCurrentMode, "cbxCurrentMode");
            this.cbxCurrentMode.IsChangedColor = System.Drawing.Color.Yellow;
            this.cbxCurrentMode.IsNotValidColor = System.Drawing.Color.Red;
            this.cbxCurrentMode.Name = "cbxCurrentMode";
            this.cbxCurrentMode.Properties.AccessibleDescription = resources.GetString("cbxCurrentMode.Properties.AccessibleDescription");
            this.cbxCurrentMode.Properties.AccessibleName = resources.GetString("cbxCurrentMode.Properties.AccessibleName");
            this.cbxCurrentMode.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbxCurrentMode.Properties.AutoHeight = ((bool)(resources.GetObject("cbxCurrentMode.Properties.AutoHeight")));
            this.cbxCurrentMode.Properties.AutoSearchColumnIndex = 1;
            this.cbxCurrentMode.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cbxCurrentMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxCurrentMode.Properties.Buttons"))))});
            this.cbxCurrentMode.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cbxCurrentMode.Properties.Columns"), resources.GetString("cbxCurrentMode.Properties.Columns1"), ((int)(resources.GetObject("cbxCurrentMode.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("cbxCurrentMode.Properties.Columns3"))), resources.GetString("cbxCurrentMode.Properties.Columns4"), ((bool)(resources.GetObject("cbxCurrentMode.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cbxCurrentMode.Properties.Columns6"))))});
            this.cbxCurrentMode.Properties.DataSource = this.bindingSourceCurrentMode;
            this.cbxCurrentMode.Properties.DisplayMember = "Value";
            this.cbxCurrentMode.Properties.NullValuePrompt = resources.GetString("cbxCurrentMode.Properties.NullValuePrompt");
            this.cbxCurrentMode.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbxCurrentMode.Properties.NullValuePromptShowForEmptyValue")));
            this.cbxCurrentMode.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.cbxCurrentMode.Properties.ShowFooter = false;
            this.cbxCurrentMode.Properties.ShowHeader = false;
            this.cbxCurrentMode.Properties.ValueMember = "Value";
            // 
            // bindingSourceCurrentMode
            // 
            this.bindingSourceCurrentMode.AllowNew = false;
            this.bindingSourceCurrentMode.DataSource = typeof(LookUpEditValues);
            // 
            // gbxAlarms
            // 
            resources.ApplyResources(this.gbxAlarms, "gbxAlarms");
            this.gbxAlarms.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("gbxAlarms.AppearanceCaption.Font")));
            this.gbxAlarms.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gbxAlarms.AppearanceCaption.GradientMode")));
            this.gbxAlarms.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("gbxAlarms.AppearanceCaption.Image")));
            this.gbxAlarms.AppearanceCaption.Options.UseFont = true;
            this.gbxAlarms.Controls.Add(this.cheHartModemError);
            this.gbxAlarms.Controls.Add(this.cheOscillatorError);
            this.gbxAlarms.Controls.Add(this.cheEepromError);
            this.gbxAlarms.Controls.Add(this.cheAdcError);
            this.gbxAlarms.Controls.Add(this.cheADCDynError);
            this.gbxAlarms.Name = "gbxAlarms";
            // 
            // cheHartModemError
            // 
            resources.ApplyResources(this.cheHartModemError, "cheHartModemError");
            this.cheHartModemError.IsChangedColor = System.Drawing.Color.Yellow;
            this.cheHartModemError.IsNotValidColor = System.Drawing.Color.Red;
            this.cheHartModemError.Name = "cheHartModemError";
            this.cheHartModemError.Properties.AccessibleDescription = resources.GetString("cheHartModemError.Properties.AccessibleDescription");
            this.cheHartModemError.Properties.AccessibleName = resources.GetString("cheHartModemError.Properties.AccessibleName");
            this.cheHartModemError.Properties.AutoHeight = ((bool)(resources.GetObject("cheHartModemError.Properties.AutoHeight")));
            this.cheHartModemError.Properties.AutoWidth = true;
            this.cheHartModemError.Properties.Caption = resources.GetString("cheHartModemError.Properties.Caption");
            this.cheHartModemError.Properties.DisplayValueChecked = resources.GetString("cheHartModemError.Properties.DisplayValueChecked");
            this.cheHartModemError.Properties.DisplayValueGrayed = resources.GetString("cheHartModemError.Properties.DisplayValueGrayed");
            this.cheHartModemError.Properties.DisplayValueUnchecked = resources.GetString("cheHartModemError.Properties.DisplayValueUnchecked");
            // 
            // cheOscillatorError
            // 
            resources.ApplyResources(this.cheOscillatorError, "cheOscillatorError");
            this.cheOscillatorError.IsChangedColor = System.Drawing.Color.Yellow;
            this.cheOscillatorError.IsNotValidColor = System.Drawing.Color.Red;
            this.cheOscillatorError.Name = "cheOscillatorError";
            this.cheOscillatorError.Properties.AccessibleDescription = resources.GetString("cheOscillatorError.Properties.AccessibleDescription");
            this.cheOscillatorError.Properties.AccessibleName = resources.GetString("cheOscillatorError.Properties.AccessibleName");
            this.cheOscillatorError.Properties.AutoHeight = ((bool)(resources.GetObject("cheOscillatorError.Properties.AutoHeight")));
            this.cheOscillatorError.Properties.AutoWidth = true;
            this.cheOscillatorError.Properties.Caption = resources.GetString("cheOscillatorError.Properties.Caption");
            this.cheOscillatorError.Properties.DisplayValueChecked = resources.GetString("cheOscillatorError.Properties.DisplayValueChecked");
            this.cheOscillatorError.Properties.DisplayValueGrayed = resources.GetString("cheOscillatorError.Properties.DisplayValueGrayed");
            this.cheOscillatorError.Properties.DisplayValueUnchecked = resources.GetString("cheOscillatorError.Properties.DisplayValueUnchecked");
            // 
            // cheEepromError
            // 
            resources.ApplyResources(this.cheEepromError, "cheEepromError");
            this.cheEepromError.IsChangedColor = System.Drawing.Color.Yellow;
            this.cheEepromError.IsNotValidColor = System.Drawing.Color.Red;
            this.cheEepromError.Name = "cheEepromError";
            this.cheEepromError.Properties.AccessibleDescription = resources.GetString("cheEepromError.Properties.AccessibleDescription");
            this.cheEepromError.Properties.AccessibleName = resources.GetString("cheEepromError.Properties.AccessibleName");
            this.cheEepromError.Properties.AutoHeight = ((bool)(resources.GetObject("cheEepromError.Properties.AutoHeight")));
            this.cheEepromError.Properties.AutoWidth = true;
            this.cheEepromError.Properties.Caption = resources.GetString("cheEepromError.Properties.Caption");
            this.cheEepromError.Properties.DisplayValueChecked = resources.GetString("cheEepromError.Properties.DisplayValueChecked");
            this.cheEepromError.Properties.DisplayValueGrayed = resources.GetString("cheEepromError.Properties.DisplayValueGrayed");
            this.cheEepromError.Properties.DisplayValueUnchecked = resources.GetString("cheEepromError.Properties.DisplayValueUnchecked");
            // 
            // cheAdcError
            // 
            resources.ApplyResources(this.cheAdcError, "cheAdcError");
            this.cheAdcError.IsChangedColor = System.Drawing.Color.Yellow;
            this.cheAdcError.IsNotValidColor = System.Drawing.Color.Red;
            this.cheAdcError.Name = "cheAdcError";
            this.cheAdcError.Properties.AccessibleDescription = resources.GetString("cheAdcError.Properties.AccessibleDescription");
            this.cheAdcError.Properties.AccessibleName = resources.GetString("cheAdcError.Properties.AccessibleName");
            this.cheAdcError.Properties.AutoHeight = ((bool)(resources.GetObject("cheAdcError.Properties.AutoHeight")));
            this.cheAdcError.Properties.AutoWidth = true;
            this.cheAdcError.Properties.Caption = resources.GetString("cheAdcError.Properties.Caption");
            this.cheAdcError.Properties.DisplayValueChecked = resources.GetString("cheAdcError.Properties.DisplayValueChecked");
            this.cheAdcError.Properties.DisplayValueGrayed = resources.GetString("cheAdcError.Properties.DisplayValueGrayed");
            this.cheAdcError.Properties.DisplayValueUnchecked = resources.GetString("cheAdcError.Properties.DisplayValueUnchecked");
            // 
            // cheADCDynError
            // 
            resources.ApplyResources(this.cheADCDynError, "cheADCDynError");
            this.cheADCDynError.IsChangedColor = System.Drawing.Color.Yellow;
            this.cheADCDynError.IsNotValidColor = System.Drawing.Color.Red;
            this.cheADCDynError.Name = "cheADCDynError";
            this.cheADCDynError.Properties.AccessibleDescription = resources.GetString("cheADCDynError.Properties.AccessibleDescription");
            this.cheADCDynError.Properties.AccessibleName = resources.GetString("cheADCDynError.Properties.AccessibleName");
            this.cheADCDynError.Properties.AutoHeight = ((bool)(resources.GetObject("cheADCDynError.Properties.AutoHeight")));
            this.cheADCDynError.Properties.AutoWidth = true;
            this.cheADCDynError.Properties.Caption = resources.GetString("cheADCDynError.Properties.Caption");
            this.cheADCDynError.Properties.DisplayValueChecked = resources.GetString("cheADCDynError.Properties.DisplayValueChecked");
            this.cheADCDynError.Properties.DisplayValueGrayed = resources.GetString("cheADCDynError.Properties.DisplayValueGrayed");
            this.cheADCDynError.Properties.DisplayValueUnchecked = resources.GetString("cheADCDynError.Properties.DisplayValueUnchecked");
            // 
            // filtrationLabel
            // 
            resources.ApplyResources(this.filtrationLabel, "filtrationLabel");
            this.filtrationLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("filtrationLabel.Appearance.DisabledImage")));
            this.filtrationLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("filtrationLabel.Appearance.GradientMode")));
            this.filtrationLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("filtrationLabel.Appearance.HoverImage")));
            this.filtrationLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("filtrationLabel.Appearance.Image")));
            this.filtrationLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("filtrationLabel.Appearance.PressedImage")));
            this.filtrationLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.filtrationLabel.Name = "filtrationLabel";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.tabPage1;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1});
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.groupControl1);
            this.tabPage1.Controls.Add(this.btnReadConfiguration);
            this.tabPage1.Controls.Add(this.btnWriteConfiguration);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.gbxAnalogOutputConfig);
            this.tabPage1.Controls.Add(this.gbxLimits);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Name = "tabPage1";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControl1.AppearanceCaption.Font")));
            this.groupControl1.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupControl1.AppearanceCaption.GradientMode")));
            this.groupControl1.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.AppearanceCaption.Image")));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.filtrationLabel);
            this.groupControl1.Controls.Add(this.filtrationControl1);
            this.groupControl1.Name = "groupControl1";
            // 
            // filtrationControl1
            // 
            resources.ApplyResources(this.filtrationControl1, "filtrationControl1");
            this.filtrationControl1.ControlType = APC2kAlwDevicePlugin.FiltrationControlType.TrackBar;
            this.filtrationControl1.Filtration = ((byte)(0));
            this.filtrationControl1.Name = "filtrationControl1";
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
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(730, 440);
            this.Name = "PluginGui";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxLongTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxLimits)).EndInit();
            this.gbxLimits.ResumeLayout(false);
            this.gbxLimits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPressureFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTemperatureTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTemperatureFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPressureTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAnalogOutputConfig)).EndInit();
            this.gbxAnalogOutputConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxCurrent)).EndInit();
            this.gbxCurrent.ResumeLayout(false);
            this.gbxCurrent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAlarmCurrent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAlarmCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCurrentMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCurrentMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAlarms)).EndInit();
            this.gbxAlarms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cheHartModemError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOscillatorError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheEepromError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAdcError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheADCDynError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupBox1;
        private CommonControls.TextBox tbxProductCode;
        private DevExpress.XtraEditors.GroupControl gbxLimits;
        private CommonControls.TextBox tbxPressureTo;
        private CommonControls.TextBox tbxTemperatureTo;
        private CommonControls.TextBox tbxTemperatureFrom;
        private DevExpress.XtraEditors.GroupControl groupBox3;
        private DevExpress.XtraEditors.BaseButton btnReset;
        private System.Windows.Forms.RadioButton rbtnUndoAnalogOutputTrim;
        private System.Windows.Forms.RadioButton rbtnUndoSensorTrim;
        private System.Windows.Forms.RadioButton rbtnUndoZeroTrim;
        private DevExpress.XtraEditors.GroupControl gbxAnalogOutputConfig;
        private DevExpress.XtraTab.XtraTabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private CommonControls.TextBox tbxLongTag;
        private DevExpress.XtraEditors.GroupControl gbxCurrent;
        private DevExpress.XtraEditors.GroupControl gbxAlarms;
        private CommonControls.MyLookUpEdit cbxAlarmCurrent;
        private CommonControls.MyLookUpEdit cbxCurrentMode;
        private System.Windows.Forms.BindingSource bindingSourceCurrentMode;
        private System.Windows.Forms.BindingSource bindingSourceAlarmCurrent;
        private CommonControls.CheckEdit cheOscillatorError;
        private CommonControls.CheckEdit cheEepromError;
        private CommonControls.CheckEdit cheAdcError;
        private CommonControls.CheckEdit cheADCDynError;
        private DevExpress.XtraEditors.LabelControl lblLongTag;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraEditors.LabelControl lblPressure;
        private DevExpress.XtraEditors.LabelControl lblPressureTo;
        private DevExpress.XtraEditors.LabelControl lblTemperature;
        private DevExpress.XtraEditors.LabelControl lblTemperatureFrom;
        private DevExpress.XtraEditors.LabelControl lblTemperatureTo;
        private DevExpress.XtraEditors.LabelControl lblPressureToUnit;
        private DevExpress.XtraEditors.LabelControl lblTemperatureToUnit;
        private DevExpress.XtraEditors.LabelControl lblCurrentMode;
        private DevExpress.XtraEditors.LabelControl lblAlarmCurrent;
        private DevExpress.XtraEditors.LabelControl filtrationLabel;
        private CommonControls.TextBox tbxPressureFrom;
        private DevExpress.XtraEditors.LabelControl lblPressureFrom;
        private DevExpress.XtraEditors.SimpleButton btnReadConfiguration;
        private DevExpress.XtraEditors.SimpleButton btnWriteConfiguration;
        private CommonControls.CheckEdit cheHartModemError;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private APC2kAlwDevicePlugin.FiltrationControl filtrationControl1;
    }
}
