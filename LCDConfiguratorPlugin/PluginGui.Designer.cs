namespace LCDConfiguratorPlugin
{
  partial class PluginGui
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginGui));
      this.gbxLCD = new DevExpress.XtraEditors.GroupControl();
      this.gbxMeterDisplayMode = new System.Windows.Forms.GroupBox();
      this.lblLCDBiasRatio = new DevExpress.XtraEditors.LabelControl();
      this.lblTestLCD = new DevExpress.XtraEditors.LabelControl();
      this.lblRotation = new DevExpress.XtraEditors.LabelControl();
      this.cbxLCDBiasRatio = new CommonControls.MyLookUpEdit();
      this.LcdBiasRatioBindingSource = new System.Windows.Forms.BindingSource();
      this.cbxTestLCD = new CommonControls.MyLookUpEdit();
      this.TestLCDBindingSource = new System.Windows.Forms.BindingSource();
      this.cbxRotation = new CommonControls.MyLookUpEdit();
      this.RotationBindingSource = new System.Windows.Forms.BindingSource();
      this.cbxInversion = new CommonControls.MyLookUpEdit();
      this.InversionBindingSource = new System.Windows.Forms.BindingSource();
      this.lblInversion = new DevExpress.XtraEditors.LabelControl();
      this.contrastTrackBar = new DevExpress.XtraEditors.TrackBarControl();
      this.userRearrangePanel = new System.Windows.Forms.Panel();
      this.lblUserUnit = new DevExpress.XtraEditors.LabelControl();
      this.tbxRearrangeAmpl = new CommonControls.TextBox();
      this.lblRearrangeAmpl = new DevExpress.XtraEditors.LabelControl();
      this.tbxUserUnit = new CommonControls.TextBox();
      this.tbxRearrangeShift = new CommonControls.TextBox();
      this.lblReaarangeShift = new DevExpress.XtraEditors.LabelControl();
      this.cheDisplayUnits = new CommonControls.CheckEdit();
      this.contrastLabel = new DevExpress.XtraEditors.LabelControl();
      this.lblMeterDisplayDecimalPoint = new DevExpress.XtraEditors.LabelControl();
      this.lblLCD1DisplayVar = new DevExpress.XtraEditors.LabelControl();
      this.lblLCD2DisplayVar = new DevExpress.XtraEditors.LabelControl();
      this.lblMeterInformationConf = new DevExpress.XtraEditors.LabelControl();
      this.lblLocalOperation = new DevExpress.XtraEditors.LabelControl();
      this.cbxMeterDisplayDecimalPoint = new CommonControls.MyLookUpEdit();
      this.MeterDisplDecPointBindingSource = new System.Windows.Forms.BindingSource();
      this.cbxLCD1DisplayVar = new CommonControls.MyLookUpEdit();
      this.LCD1DisplVarBindingSource = new System.Windows.Forms.BindingSource();
      this.cbxLCD2DisplayVar = new CommonControls.MyLookUpEdit();
      this.LCD2DisplVarBindingSource = new System.Windows.Forms.BindingSource();
      this.cbxMeterInformationConf = new CommonControls.MyLookUpEdit();
      this.MeterInformationConfBindingSource = new System.Windows.Forms.BindingSource();
      this.cbxLocalOperation = new CommonControls.MyLookUpEdit();
      this.LocalOperationBindingSource = new System.Windows.Forms.BindingSource();
      this.btnReadConfiguration = new DevExpress.XtraEditors.SimpleButton();
      this.btnWriteConfiguration = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.gbxLCD)).BeginInit();
      this.gbxLCD.SuspendLayout();
      this.gbxMeterDisplayMode.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbxLCDBiasRatio.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.LcdBiasRatioBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxTestLCD.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TestLCDBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxRotation.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.RotationBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxInversion.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.InversionBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar.Properties)).BeginInit();
      this.userRearrangePanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbxRearrangeAmpl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbxUserUnit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbxRearrangeShift.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cheDisplayUnits.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxMeterDisplayDecimalPoint.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.MeterDisplDecPointBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxLCD1DisplayVar.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.LCD1DisplVarBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxLCD2DisplayVar.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.LCD2DisplVarBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxMeterInformationConf.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.MeterInformationConfBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxLocalOperation.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.LocalOperationBindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // gbxLCD
      // 
      this.gbxLCD.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.gbxLCD.AppearanceCaption.Options.UseFont = true;
      this.gbxLCD.Controls.Add(this.gbxMeterDisplayMode);
      this.gbxLCD.Controls.Add(this.contrastTrackBar);
      this.gbxLCD.Controls.Add(this.userRearrangePanel);
      this.gbxLCD.Controls.Add(this.cheDisplayUnits);
      this.gbxLCD.Controls.Add(this.contrastLabel);
      this.gbxLCD.Controls.Add(this.lblMeterDisplayDecimalPoint);
      this.gbxLCD.Controls.Add(this.lblLCD1DisplayVar);
      this.gbxLCD.Controls.Add(this.lblLCD2DisplayVar);
      this.gbxLCD.Controls.Add(this.lblMeterInformationConf);
      this.gbxLCD.Controls.Add(this.lblLocalOperation);
      this.gbxLCD.Controls.Add(this.cbxMeterDisplayDecimalPoint);
      this.gbxLCD.Controls.Add(this.cbxLCD1DisplayVar);
      this.gbxLCD.Controls.Add(this.cbxLCD2DisplayVar);
      this.gbxLCD.Controls.Add(this.cbxMeterInformationConf);
      this.gbxLCD.Controls.Add(this.cbxLocalOperation);
      resources.ApplyResources(this.gbxLCD, "gbxLCD");
      this.gbxLCD.Name = "gbxLCD";
      // 
      // gbxMeterDisplayMode
      // 
      this.gbxMeterDisplayMode.Controls.Add(this.lblLCDBiasRatio);
      this.gbxMeterDisplayMode.Controls.Add(this.lblTestLCD);
      this.gbxMeterDisplayMode.Controls.Add(this.lblRotation);
      this.gbxMeterDisplayMode.Controls.Add(this.cbxLCDBiasRatio);
      this.gbxMeterDisplayMode.Controls.Add(this.cbxTestLCD);
      this.gbxMeterDisplayMode.Controls.Add(this.cbxRotation);
      this.gbxMeterDisplayMode.Controls.Add(this.cbxInversion);
      this.gbxMeterDisplayMode.Controls.Add(this.lblInversion);
      resources.ApplyResources(this.gbxMeterDisplayMode, "gbxMeterDisplayMode");
      this.gbxMeterDisplayMode.Name = "gbxMeterDisplayMode";
      this.gbxMeterDisplayMode.TabStop = false;
      // 
      // lblLCDBiasRatio
      // 
      resources.ApplyResources(this.lblLCDBiasRatio, "lblLCDBiasRatio");
      this.lblLCDBiasRatio.Name = "lblLCDBiasRatio";
      // 
      // lblTestLCD
      // 
      resources.ApplyResources(this.lblTestLCD, "lblTestLCD");
      this.lblTestLCD.Name = "lblTestLCD";
      // 
      // lblRotation
      // 
      resources.ApplyResources(this.lblRotation, "lblRotation");
      this.lblRotation.Name = "lblRotation";
      // 
      // cbxLCDBiasRatio
      // 
      this.cbxLCDBiasRatio.IsChangedColor = System.Drawing.Color.Yellow;
      this.cbxLCDBiasRatio.IsNotValidColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.cbxLCDBiasRatio, "cbxLCDBiasRatio");
      this.cbxLCDBiasRatio.Name = "cbxLCDBiasRatio";
      this.cbxLCDBiasRatio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxLCDBiasRatio.Properties.Buttons"))))});
      this.cbxLCDBiasRatio.Properties.DataSource = this.LcdBiasRatioBindingSource;
      this.cbxLCDBiasRatio.Properties.DisplayMember = "Value";
      this.cbxLCDBiasRatio.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
      this.cbxLCDBiasRatio.Properties.ShowFooter = false;
      this.cbxLCDBiasRatio.Properties.ShowHeader = false;
      this.cbxLCDBiasRatio.Properties.ValueMember = "Value";
      // 
      // LcdBiasRatioBindingSource
      // 
      this.LcdBiasRatioBindingSource.DataSource = typeof(LCDConfiguratorPlugin.LookUpEditValues);
      // 
      // cbxTestLCD
      // 
      this.cbxTestLCD.IsChangedColor = System.Drawing.Color.Yellow;
      this.cbxTestLCD.IsNotValidColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.cbxTestLCD, "cbxTestLCD");
      this.cbxTestLCD.Name = "cbxTestLCD";
      this.cbxTestLCD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxTestLCD.Properties.Buttons"))))});
      this.cbxTestLCD.Properties.DataSource = this.TestLCDBindingSource;
      this.cbxTestLCD.Properties.DisplayMember = "Value";
      this.cbxTestLCD.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
      this.cbxTestLCD.Properties.ShowFooter = false;
      this.cbxTestLCD.Properties.ShowHeader = false;
      this.cbxTestLCD.Properties.ValueMember = "Value";
      // 
      // TestLCDBindingSource
      // 
      this.TestLCDBindingSource.DataSource = typeof(LCDConfiguratorPlugin.LookUpEditValues);
      // 
      // cbxRotation
      // 
      this.cbxRotation.IsChangedColor = System.Drawing.Color.Yellow;
      this.cbxRotation.IsNotValidColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.cbxRotation, "cbxRotation");
      this.cbxRotation.Name = "cbxRotation";
      this.cbxRotation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxRotation.Properties.Buttons"))))});
      this.cbxRotation.Properties.DataSource = this.RotationBindingSource;
      this.cbxRotation.Properties.DisplayMember = "Value";
      this.cbxRotation.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
      this.cbxRotation.Properties.ShowFooter = false;
      this.cbxRotation.Properties.ShowHeader = false;
      this.cbxRotation.Properties.ValueMember = "Value";
      // 
      // RotationBindingSource
      // 
      this.RotationBindingSource.DataSource = typeof(LCDConfiguratorPlugin.LookUpEditValues);
      // 
      // cbxInversion
      // 
      this.cbxInversion.IsChangedColor = System.Drawing.Color.Yellow;
      this.cbxInversion.IsNotValidColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.cbxInversion, "cbxInversion");
      this.cbxInversion.Name = "cbxInversion";
      this.cbxInversion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxInversion.Properties.Buttons"))))});
      this.cbxInversion.Properties.DataSource = this.InversionBindingSource;
      this.cbxInversion.Properties.DisplayMember = "Value";
      this.cbxInversion.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
      this.cbxInversion.Properties.ShowFooter = false;
      this.cbxInversion.Properties.ShowHeader = false;
      this.cbxInversion.Properties.ValueMember = "Value";
      // 
      // InversionBindingSource
      // 
      this.InversionBindingSource.DataSource = typeof(LCDConfiguratorPlugin.LookUpEditValues);
      // 
      // lblInversion
      // 
      resources.ApplyResources(this.lblInversion, "lblInversion");
      this.lblInversion.Name = "lblInversion";
      // 
      // contrastTrackBar
      // 
      resources.ApplyResources(this.contrastTrackBar, "contrastTrackBar");
      this.contrastTrackBar.Name = "contrastTrackBar";
      this.contrastTrackBar.Properties.Maximum = 15;
      this.contrastTrackBar.Properties.Minimum = 5;
      this.contrastTrackBar.Value = 5;
      this.contrastTrackBar.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
      // 
      // userRearrangePanel
      // 
      this.userRearrangePanel.Controls.Add(this.lblUserUnit);
      this.userRearrangePanel.Controls.Add(this.tbxRearrangeAmpl);
      this.userRearrangePanel.Controls.Add(this.lblRearrangeAmpl);
      this.userRearrangePanel.Controls.Add(this.tbxUserUnit);
      this.userRearrangePanel.Controls.Add(this.tbxRearrangeShift);
      this.userRearrangePanel.Controls.Add(this.lblReaarangeShift);
      resources.ApplyResources(this.userRearrangePanel, "userRearrangePanel");
      this.userRearrangePanel.Name = "userRearrangePanel";
      // 
      // lblUserUnit
      // 
      resources.ApplyResources(this.lblUserUnit, "lblUserUnit");
      this.lblUserUnit.Name = "lblUserUnit";
      // 
      // tbxRearrangeAmpl
      // 
      resources.ApplyResources(this.tbxRearrangeAmpl, "tbxRearrangeAmpl");
      this.tbxRearrangeAmpl.IsChangedColor = System.Drawing.Color.Yellow;
      this.tbxRearrangeAmpl.IsNotValidColor = System.Drawing.Color.Red;
      this.tbxRearrangeAmpl.Name = "tbxRearrangeAmpl";
      this.tbxRearrangeAmpl.ReadOnly = false;
      // 
      // lblRearrangeAmpl
      // 
      resources.ApplyResources(this.lblRearrangeAmpl, "lblRearrangeAmpl");
      this.lblRearrangeAmpl.Name = "lblRearrangeAmpl";
      // 
      // tbxUserUnit
      // 
      this.tbxUserUnit.IsChangedColor = System.Drawing.Color.Yellow;
      this.tbxUserUnit.IsNotValidColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.tbxUserUnit, "tbxUserUnit");
      this.tbxUserUnit.Name = "tbxUserUnit";
      this.tbxUserUnit.ReadOnly = false;
      // 
      // tbxRearrangeShift
      // 
      resources.ApplyResources(this.tbxRearrangeShift, "tbxRearrangeShift");
      this.tbxRearrangeShift.IsChangedColor = System.Drawing.Color.Yellow;
      this.tbxRearrangeShift.IsNotValidColor = System.Drawing.Color.Red;
      this.tbxRearrangeShift.Name = "tbxRearrangeShift";
      this.tbxRearrangeShift.ReadOnly = false;
      // 
      // lblReaarangeShift
      // 
      resources.ApplyResources(this.lblReaarangeShift, "lblReaarangeShift");
      this.lblReaarangeShift.Name = "lblReaarangeShift";
      // 
      // cheDisplayUnits
      // 
      this.cheDisplayUnits.IsChangedColor = System.Drawing.Color.Yellow;
      this.cheDisplayUnits.IsNotValidColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.cheDisplayUnits, "cheDisplayUnits");
      this.cheDisplayUnits.Name = "cheDisplayUnits";
      this.cheDisplayUnits.Properties.Caption = resources.GetString("cheDisplayUnits.Properties.Caption");
      // 
      // contrastLabel
      // 
      resources.ApplyResources(this.contrastLabel, "contrastLabel");
      this.contrastLabel.Name = "contrastLabel";
      // 
      // lblMeterDisplayDecimalPoint
      // 
      resources.ApplyResources(this.lblMeterDisplayDecimalPoint, "lblMeterDisplayDecimalPoint");
      this.lblMeterDisplayDecimalPoint.Name = "lblMeterDisplayDecimalPoint";
      // 
      // lblLCD1DisplayVar
      // 
      resources.ApplyResources(this.lblLCD1DisplayVar, "lblLCD1DisplayVar");
      this.lblLCD1DisplayVar.Name = "lblLCD1DisplayVar";
      // 
      // lblLCD2DisplayVar
      // 
      resources.ApplyResources(this.lblLCD2DisplayVar, "lblLCD2DisplayVar");
      this.lblLCD2DisplayVar.Name = "lblLCD2DisplayVar";
      // 
      // lblMeterInformationConf
      // 
      resources.ApplyResources(this.lblMeterInformationConf, "lblMeterInformationConf");
      this.lblMeterInformationConf.Name = "lblMeterInformationConf";
      // 
      // lblLocalOperation
      // 
      resources.ApplyResources(this.lblLocalOperation, "lblLocalOperation");
      this.lblLocalOperation.Name = "lblLocalOperation";
      // 
      // cbxMeterDisplayDecimalPoint
      // 
      this.cbxMeterDisplayDecimalPoint.IsChangedColor = System.Drawing.Color.Yellow;
      this.cbxMeterDisplayDecimalPoint.IsNotValidColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.cbxMeterDisplayDecimalPoint, "cbxMeterDisplayDecimalPoint");
      this.cbxMeterDisplayDecimalPoint.Name = "cbxMeterDisplayDecimalPoint";
      this.cbxMeterDisplayDecimalPoint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxMeterDisplayDecimalPoint.Properties.Buttons"))))});
      this.cbxMeterDisplayDecimalPoint.Properties.DataSource = this.MeterDisplDecPointBindingSource;
      this.cbxMeterDisplayDecimalPoint.Properties.DisplayMember = "Value";
      this.cbxMeterDisplayDecimalPoint.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
      this.cbxMeterDisplayDecimalPoint.Properties.ShowFooter = false;
      this.cbxMeterDisplayDecimalPoint.Properties.ShowHeader = false;
      this.cbxMeterDisplayDecimalPoint.Properties.ValueMember = "Value";
      // 
      // MeterDisplDecPointBindingSource
      // 
      this.MeterDisplDecPointBindingSource.DataSource = typeof(LCDConfiguratorPlugin.LookUpEditValues);
      // 
      // cbxLCD1DisplayVar
      // 
      this.cbxLCD1DisplayVar.IsChangedColor = System.Drawing.Color.Yellow;
      this.cbxLCD1DisplayVar.IsNotValidColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.cbxLCD1DisplayVar, "cbxLCD1DisplayVar");
      this.cbxLCD1DisplayVar.Name = "cbxLCD1DisplayVar";
      this.cbxLCD1DisplayVar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxLCD1DisplayVar.Properties.Buttons"))))});
      this.cbxLCD1DisplayVar.Properties.DataSource = this.LCD1DisplVarBindingSource;
      this.cbxLCD1DisplayVar.Properties.DisplayMember = "Value";
      this.cbxLCD1DisplayVar.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
      this.cbxLCD1DisplayVar.Properties.ShowFooter = false;
      this.cbxLCD1DisplayVar.Properties.ShowHeader = false;
      this.cbxLCD1DisplayVar.Properties.ValueMember = "Value";
      // 
      // LCD1DisplVarBindingSource
      // 
      this.LCD1DisplVarBindingSource.DataSource = typeof(LCDConfiguratorPlugin.LookUpEditValues);
      // 
      // cbxLCD2DisplayVar
      // 
      this.cbxLCD2DisplayVar.IsChangedColor = System.Drawing.Color.Yellow;
      this.cbxLCD2DisplayVar.IsNotValidColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.cbxLCD2DisplayVar, "cbxLCD2DisplayVar");
      this.cbxLCD2DisplayVar.Name = "cbxLCD2DisplayVar";
      this.cbxLCD2DisplayVar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxLCD2DisplayVar.Properties.Buttons"))))});
      this.cbxLCD2DisplayVar.Properties.DataSource = this.LCD2DisplVarBindingSource;
      this.cbxLCD2DisplayVar.Properties.DisplayMember = "Value";
      this.cbxLCD2DisplayVar.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
      this.cbxLCD2DisplayVar.Properties.ShowFooter = false;
      this.cbxLCD2DisplayVar.Properties.ShowHeader = false;
      this.cbxLCD2DisplayVar.Properties.ValueMember = "Value";
      // 
      // LCD2DisplVarBindingSource
      // 
      this.LCD2DisplVarBindingSource.DataSource = typeof(LCDConfiguratorPlugin.LookUpEditValues);
      // 
      // cbxMeterInformationConf
      // 
      this.cbxMeterInformationConf.IsChangedColor = System.Drawing.Color.Yellow;
      this.cbxMeterInformationConf.IsNotValidColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.cbxMeterInformationConf, "cbxMeterInformationConf");
      this.cbxMeterInformationConf.Name = "cbxMeterInformationConf";
      this.cbxMeterInformationConf.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxMeterInformationConf.Properties.Buttons"))))});
      this.cbxMeterInformationConf.Properties.DataSource = this.MeterInformationConfBindingSource;
      this.cbxMeterInformationConf.Properties.DisplayMember = "Value";
      this.cbxMeterInformationConf.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
      this.cbxMeterInformationConf.Properties.ShowFooter = false;
      this.cbxMeterInformationConf.Properties.ShowHeader = false;
      this.cbxMeterInformationConf.Properties.ValueMember = "Value";
      // 
      // MeterInformationConfBindingSource
      // 
      this.MeterInformationConfBindingSource.DataSource = typeof(LCDConfiguratorPlugin.LookUpEditValues);
      // 
      // cbxLocalOperation
      // 
      this.cbxLocalOperation.IsChangedColor = System.Drawing.Color.Yellow;
      this.cbxLocalOperation.IsNotValidColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.cbxLocalOperation, "cbxLocalOperation");
      this.cbxLocalOperation.Name = "cbxLocalOperation";
      this.cbxLocalOperation.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
      this.cbxLocalOperation.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
      this.cbxLocalOperation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxLocalOperation.Properties.Buttons"))))});
      this.cbxLocalOperation.Properties.DataSource = this.LocalOperationBindingSource;
      this.cbxLocalOperation.Properties.DisplayMember = "Value";
      this.cbxLocalOperation.Properties.HideSelection = false;
      this.cbxLocalOperation.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
      this.cbxLocalOperation.Properties.ShowFooter = false;
      this.cbxLocalOperation.Properties.ShowHeader = false;
      this.cbxLocalOperation.Properties.ValueMember = "Value";
      // 
      // LocalOperationBindingSource
      // 
      this.LocalOperationBindingSource.DataSource = typeof(LCDConfiguratorPlugin.LookUpEditValues);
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
      this.Controls.Add(this.gbxLCD);
      this.MinimumSize = new System.Drawing.Size(530, 560);
      this.Name = "PluginGui";
      ((System.ComponentModel.ISupportInitialize)(this.gbxLCD)).EndInit();
      this.gbxLCD.ResumeLayout(false);
      this.gbxLCD.PerformLayout();
      this.gbxMeterDisplayMode.ResumeLayout(false);
      this.gbxMeterDisplayMode.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbxLCDBiasRatio.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.LcdBiasRatioBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxTestLCD.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TestLCDBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxRotation.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.RotationBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxInversion.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.InversionBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar)).EndInit();
      this.userRearrangePanel.ResumeLayout(false);
      this.userRearrangePanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbxRearrangeAmpl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbxUserUnit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbxRearrangeShift.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cheDisplayUnits.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxMeterDisplayDecimalPoint.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.MeterDisplDecPointBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxLCD1DisplayVar.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.LCD1DisplVarBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxLCD2DisplayVar.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.LCD2DisplVarBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxMeterInformationConf.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.MeterInformationConfBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxLocalOperation.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.LocalOperationBindingSource)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    private DevExpress.XtraEditors.GroupControl gbxLCD;
    private CommonControls.MyLookUpEdit cbxLCD2DisplayVar;
    private CommonControls.MyLookUpEdit cbxMeterInformationConf;
    private CommonControls.MyLookUpEdit cbxLocalOperation;
    private DevExpress.XtraEditors.LabelControl lblLocalOperation;
    private CommonControls.MyLookUpEdit cbxMeterDisplayDecimalPoint;
    private CommonControls.MyLookUpEdit cbxLCD1DisplayVar;
    private DevExpress.XtraEditors.LabelControl lblLCD2DisplayVar;
    private DevExpress.XtraEditors.LabelControl lblMeterInformationConf;
    private DevExpress.XtraEditors.LabelControl lblLCD1DisplayVar;
    private DevExpress.XtraEditors.LabelControl lblMeterDisplayDecimalPoint;
    private DevExpress.XtraEditors.LabelControl lblRearrangeAmpl;
    private DevExpress.XtraEditors.LabelControl lblReaarangeShift;
    private DevExpress.XtraEditors.LabelControl lblUserUnit;
    private System.Windows.Forms.BindingSource LocalOperationBindingSource;
    private System.Windows.Forms.BindingSource MeterInformationConfBindingSource;
    private System.Windows.Forms.BindingSource LCD2DisplVarBindingSource;
    private System.Windows.Forms.BindingSource LCD1DisplVarBindingSource;
    private System.Windows.Forms.BindingSource MeterDisplDecPointBindingSource;
    private DevExpress.XtraEditors.LabelControl lblInversion;
    private CommonControls.MyLookUpEdit cbxInversion;
    private System.Windows.Forms.BindingSource InversionBindingSource;
    private CommonControls.TextBox tbxUserUnit;
    private CommonControls.TextBox tbxRearrangeShift;
    private CommonControls.TextBox tbxRearrangeAmpl;
    private CommonControls.CheckEdit cheDisplayUnits;
    private System.Windows.Forms.Panel userRearrangePanel;
    private DevExpress.XtraEditors.TrackBarControl contrastTrackBar;
    private DevExpress.XtraEditors.LabelControl contrastLabel;
    private DevExpress.XtraEditors.SimpleButton btnReadConfiguration;
    private DevExpress.XtraEditors.SimpleButton btnWriteConfiguration;
    private System.Windows.Forms.GroupBox gbxMeterDisplayMode;
    private CommonControls.MyLookUpEdit cbxLCDBiasRatio;
    private CommonControls.MyLookUpEdit cbxTestLCD;
    private CommonControls.MyLookUpEdit cbxRotation;
    private DevExpress.XtraEditors.LabelControl lblLCDBiasRatio;
    private DevExpress.XtraEditors.LabelControl lblTestLCD;
    private DevExpress.XtraEditors.LabelControl lblRotation;
    private System.Windows.Forms.BindingSource RotationBindingSource;
    private System.Windows.Forms.BindingSource TestLCDBindingSource;
    private System.Windows.Forms.BindingSource LcdBiasRatioBindingSource;
  }
}
