using CommonControls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using HartUniversalCommandsLib;
namespace HartCommonPracticeDevicePlugin
{
    partial class PluginGUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginGUI));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.startPointRadUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblStartPointRad = new DevExpress.XtraEditors.LabelControl();
            this.tbxStartPointRad = new CommonControls.TextBox();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lbMinimumSpanUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblDampingValue = new DevExpress.XtraEditors.LabelControl();
            this.txtMinimumSpan = new CommonControls.TextBox();
            this.txtDampingValue = new CommonControls.TextBox();
            this.lblMinimumSpan = new DevExpress.XtraEditors.LabelControl();
            this.lblLowerRangeUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblUpperRangeUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblLowerSensorUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblUpperSensorUnit = new DevExpress.XtraEditors.LabelControl();
            this.txtLowerRangeValue = new CommonControls.TextBox();
            this.txtUpperRangeValue = new CommonControls.TextBox();
            this.lblLowerRangeValue = new DevExpress.XtraEditors.LabelControl();
            this.lblUpperRangeValue = new DevExpress.XtraEditors.LabelControl();
            this.lblLowerSensorLimit = new DevExpress.XtraEditors.LabelControl();
            this.txtLowerSensorLimit = new CommonControls.TextBox();
            this.lblUpperSensorLimit = new DevExpress.XtraEditors.LabelControl();
            this.txtUpperSensorLimit = new CommonControls.TextBox();
            this.cmbTransferFunction = new CommonControls.MyLookUpEdit();
            this.lblTransferFunction = new DevExpress.XtraEditors.LabelControl();
            this.cmbPVUnits = new CommonControls.MyLookUpEdit();
            this.lblUnit = new DevExpress.XtraEditors.LabelControl();
            this.btnReadConfiguration = new DevExpress.XtraEditors.SimpleButton();
            this.btnWriteConfiguration = new DevExpress.XtraEditors.SimpleButton();
            this.transferFuncionStructBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.unitStructBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxStartPointRad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinimumSpan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDampingValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLowerRangeValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpperRangeValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLowerSensorLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpperSensorLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransferFunction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPVUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transferFuncionStructBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitStructBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("groupControl1.Appearance.Font")));
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControl1.AppearanceCaption.Font")));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.startPointRadUnitLabel);
            this.groupControl1.Controls.Add(this.lblStartPointRad);
            this.groupControl1.Controls.Add(this.tbxStartPointRad);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.lbMinimumSpanUnit);
            this.groupControl1.Controls.Add(this.lblDampingValue);
            this.groupControl1.Controls.Add(this.txtMinimumSpan);
            this.groupControl1.Controls.Add(this.txtDampingValue);
            this.groupControl1.Controls.Add(this.lblMinimumSpan);
            this.groupControl1.Controls.Add(this.lblLowerRangeUnit);
            this.groupControl1.Controls.Add(this.lblUpperRangeUnit);
            this.groupControl1.Controls.Add(this.lblLowerSensorUnit);
            this.groupControl1.Controls.Add(this.lblUpperSensorUnit);
            this.groupControl1.Controls.Add(this.txtLowerRangeValue);
            this.groupControl1.Controls.Add(this.txtUpperRangeValue);
            this.groupControl1.Controls.Add(this.lblLowerRangeValue);
            this.groupControl1.Controls.Add(this.lblUpperRangeValue);
            this.groupControl1.Controls.Add(this.lblLowerSensorLimit);
            this.groupControl1.Controls.Add(this.txtLowerSensorLimit);
            this.groupControl1.Controls.Add(this.lblUpperSensorLimit);
            this.groupControl1.Controls.Add(this.txtUpperSensorLimit);
            this.groupControl1.Controls.Add(this.cmbTransferFunction);
            this.groupControl1.Controls.Add(this.lblTransferFunction);
            this.groupControl1.Controls.Add(this.cmbPVUnits);
            this.groupControl1.Controls.Add(this.lblUnit);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // startPointRadUnitLabel
            // 
            resources.ApplyResources(this.startPointRadUnitLabel, "startPointRadUnitLabel");
            this.startPointRadUnitLabel.Name = "startPointRadUnitLabel";
            // 
            // lblStartPointRad
            // 
            resources.ApplyResources(this.lblStartPointRad, "lblStartPointRad");
            this.lblStartPointRad.Name = "lblStartPointRad";
            // 
            // tbxStartPointRad
            // 
            this.tbxStartPointRad.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxStartPointRad.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.tbxStartPointRad, "tbxStartPointRad");
            this.tbxStartPointRad.Name = "tbxStartPointRad";
            this.tbxStartPointRad.ReadOnly = false;
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // lbMinimumSpanUnit
            // 
            resources.ApplyResources(this.lbMinimumSpanUnit, "lbMinimumSpanUnit");
            this.lbMinimumSpanUnit.Name = "lbMinimumSpanUnit";
            // 
            // lblDampingValue
            // 
            resources.ApplyResources(this.lblDampingValue, "lblDampingValue");
            this.lblDampingValue.Name = "lblDampingValue";
            // 
            // txtMinimumSpan
            // 
            resources.ApplyResources(this.txtMinimumSpan, "txtMinimumSpan");
            this.txtMinimumSpan.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtMinimumSpan.IsNotValidColor = System.Drawing.Color.Red;
            this.txtMinimumSpan.Name = "txtMinimumSpan";
            this.txtMinimumSpan.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMinimumSpan.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtMinimumSpan.Properties.ReadOnly = true;
            this.txtMinimumSpan.ReadOnly = true;
            // 
            // txtDampingValue
            // 
            this.txtDampingValue.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtDampingValue.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtDampingValue, "txtDampingValue");
            this.txtDampingValue.Name = "txtDampingValue";
            this.txtDampingValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDampingValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDampingValue.ReadOnly = false;
            // 
            // lblMinimumSpan
            // 
            resources.ApplyResources(this.lblMinimumSpan, "lblMinimumSpan");
            this.lblMinimumSpan.Name = "lblMinimumSpan";
            // 
            // lblLowerRangeUnit
            // 
            resources.ApplyResources(this.lblLowerRangeUnit, "lblLowerRangeUnit");
            this.lblLowerRangeUnit.Name = "lblLowerRangeUnit";
            // 
            // lblUpperRangeUnit
            // 
            resources.ApplyResources(this.lblUpperRangeUnit, "lblUpperRangeUnit");
            this.lblUpperRangeUnit.Name = "lblUpperRangeUnit";
            // 
            // lblLowerSensorUnit
            // 
            resources.ApplyResources(this.lblLowerSensorUnit, "lblLowerSensorUnit");
            this.lblLowerSensorUnit.Name = "lblLowerSensorUnit";
            // 
            // lblUpperSensorUnit
            // 
            resources.ApplyResources(this.lblUpperSensorUnit, "lblUpperSensorUnit");
            this.lblUpperSensorUnit.Name = "lblUpperSensorUnit";
            // 
            // txtLowerRangeValue
            // 
            this.txtLowerRangeValue.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtLowerRangeValue.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtLowerRangeValue, "txtLowerRangeValue");
            this.txtLowerRangeValue.Name = "txtLowerRangeValue";
            this.txtLowerRangeValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLowerRangeValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLowerRangeValue.ReadOnly = false;
            // 
            // txtUpperRangeValue
            // 
            this.txtUpperRangeValue.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtUpperRangeValue.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtUpperRangeValue, "txtUpperRangeValue");
            this.txtUpperRangeValue.Name = "txtUpperRangeValue";
            this.txtUpperRangeValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtUpperRangeValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtUpperRangeValue.ReadOnly = false;
            // 
            // lblLowerRangeValue
            // 
            resources.ApplyResources(this.lblLowerRangeValue, "lblLowerRangeValue");
            this.lblLowerRangeValue.Name = "lblLowerRangeValue";
            // 
            // lblUpperRangeValue
            // 
            resources.ApplyResources(this.lblUpperRangeValue, "lblUpperRangeValue");
            this.lblUpperRangeValue.Name = "lblUpperRangeValue";
            // 
            // lblLowerSensorLimit
            // 
            resources.ApplyResources(this.lblLowerSensorLimit, "lblLowerSensorLimit");
            this.lblLowerSensorLimit.Name = "lblLowerSensorLimit";
            // 
            // txtLowerSensorLimit
            // 
            resources.ApplyResources(this.txtLowerSensorLimit, "txtLowerSensorLimit");
            this.txtLowerSensorLimit.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtLowerSensorLimit.IsNotValidColor = System.Drawing.Color.Red;
            this.txtLowerSensorLimit.Name = "txtLowerSensorLimit";
            this.txtLowerSensorLimit.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLowerSensorLimit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLowerSensorLimit.Properties.ReadOnly = true;
            this.txtLowerSensorLimit.ReadOnly = true;
            // 
            // lblUpperSensorLimit
            // 
            resources.ApplyResources(this.lblUpperSensorLimit, "lblUpperSensorLimit");
            this.lblUpperSensorLimit.Name = "lblUpperSensorLimit";
            // 
            // txtUpperSensorLimit
            // 
            resources.ApplyResources(this.txtUpperSensorLimit, "txtUpperSensorLimit");
            this.txtUpperSensorLimit.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtUpperSensorLimit.IsNotValidColor = System.Drawing.Color.Red;
            this.txtUpperSensorLimit.Name = "txtUpperSensorLimit";
            this.txtUpperSensorLimit.Properties.Appearance.Options.UseTextOptions = true;
            this.txtUpperSensorLimit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtUpperSensorLimit.Properties.ReadOnly = true;
            this.txtUpperSensorLimit.ReadOnly = true;
            // 
            // cmbTransferFunction
            // 
            this.cmbTransferFunction.IsChangedColor = System.Drawing.Color.Yellow;
            this.cmbTransferFunction.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cmbTransferFunction, "cmbTransferFunction");
            this.cmbTransferFunction.Name = "cmbTransferFunction";
            this.cmbTransferFunction.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
            this.cmbTransferFunction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbTransferFunction.Properties.Buttons"))))});
            this.cmbTransferFunction.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cmbTransferFunction.Properties.Columns"), resources.GetString("cmbTransferFunction.Properties.Columns1"), ((int)(resources.GetObject("cmbTransferFunction.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("cmbTransferFunction.Properties.Columns3"))), resources.GetString("cmbTransferFunction.Properties.Columns4"), ((bool)(resources.GetObject("cmbTransferFunction.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cmbTransferFunction.Properties.Columns6"))))});
            this.cmbTransferFunction.Properties.DataSource = this.transferFuncionStructBindingSource;
            this.cmbTransferFunction.Properties.DisplayMember = "Description";
            this.cmbTransferFunction.Properties.DropDownRows = 15;
            this.cmbTransferFunction.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.cmbTransferFunction.Properties.NullText = resources.GetString("cmbTransferFunction.Properties.NullText");
            this.cmbTransferFunction.Properties.ShowFooter = false;
            this.cmbTransferFunction.Properties.ShowHeader = false;
            this.cmbTransferFunction.Properties.ValueMember = "Code";
            // 
            // lblTransferFunction
            // 
            resources.ApplyResources(this.lblTransferFunction, "lblTransferFunction");
            this.lblTransferFunction.Name = "lblTransferFunction";
            // 
            // cmbPVUnits
            // 
            this.cmbPVUnits.IsChangedColor = System.Drawing.Color.Yellow;
            this.cmbPVUnits.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cmbPVUnits, "cmbPVUnits");
            this.cmbPVUnits.Name = "cmbPVUnits";
            this.cmbPVUnits.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
            this.cmbPVUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbPVUnits.Properties.Buttons"))))});
            this.cmbPVUnits.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cmbPVUnits.Properties.Columns"), resources.GetString("cmbPVUnits.Properties.Columns1"), ((int)(resources.GetObject("cmbPVUnits.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("cmbPVUnits.Properties.Columns3"))), resources.GetString("cmbPVUnits.Properties.Columns4"), ((bool)(resources.GetObject("cmbPVUnits.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cmbPVUnits.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cmbPVUnits.Properties.Columns7"), resources.GetString("cmbPVUnits.Properties.Columns8"), ((int)(resources.GetObject("cmbPVUnits.Properties.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("cmbPVUnits.Properties.Columns10"))), resources.GetString("cmbPVUnits.Properties.Columns11"), ((bool)(resources.GetObject("cmbPVUnits.Properties.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cmbPVUnits.Properties.Columns13"))))});
            this.cmbPVUnits.Properties.DataSource = this.unitStructBindingSource;
            this.cmbPVUnits.Properties.DisplayMember = "EnumDescription";
            this.cmbPVUnits.Properties.DropDownRows = 15;
            this.cmbPVUnits.Properties.NullText = resources.GetString("cmbPVUnits.Properties.NullText");
            this.cmbPVUnits.Properties.ShowFooter = false;
            this.cmbPVUnits.Properties.ShowHeader = false;
            this.cmbPVUnits.Properties.ValueMember = "Code";
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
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
            // transferFuncionStructBindingSource
            // 
            this.transferFuncionStructBindingSource.DataSource = typeof(TransferFuncionStruct);
            // 
            // unitStructBindingSource
            // 
            this.unitStructBindingSource.DataSource = typeof(UnitStruct);
            // 
            // PluginGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnReadConfiguration);
            this.Controls.Add(this.btnWriteConfiguration);
            this.Controls.Add(this.groupControl1);
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "PluginGUI";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxStartPointRad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinimumSpan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDampingValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLowerRangeValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpperRangeValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLowerSensorLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpperSensorLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransferFunction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPVUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transferFuncionStructBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitStructBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private GroupControl groupControl1;
        private LabelControl lblUnit;
        private LabelControl labelControl6;
        private LabelControl lblDampingValue;
        private TextBox txtDampingValue;
        private MyLookUpEdit cmbPVUnits;
        private MyLookUpEdit cmbTransferFunction;
        private LabelControl lblTransferFunction;
        private System.Windows.Forms.BindingSource unitStructBindingSource;
        private System.Windows.Forms.BindingSource transferFuncionStructBindingSource;
        private LabelControl lblUpperSensorLimit;
        private TextBox txtUpperSensorLimit;
        private LabelControl lblLowerRangeValue;
        private LabelControl lblUpperRangeValue;
        private LabelControl lblLowerSensorLimit;
        private TextBox txtLowerSensorLimit;
        private TextBox txtLowerRangeValue;
        private TextBox txtUpperRangeValue;
        private LabelControl lblLowerRangeUnit;
        private LabelControl lblUpperRangeUnit;
        private LabelControl lblLowerSensorUnit;
        private LabelControl lblUpperSensorUnit;
        private LabelControl lbMinimumSpanUnit;
        private TextBox txtMinimumSpan;
        private LabelControl lblMinimumSpan;
        private SimpleButton btnReadConfiguration;
        private SimpleButton btnWriteConfiguration;
        private LabelControl startPointRadUnitLabel;
        private LabelControl lblStartPointRad;
        private TextBox tbxStartPointRad;
    }
}
