namespace HartUniversalDevicePlugin
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using CommonControls;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using HartUniversalDevicePlugin.Resources;
    using PluginGuiInterface;

    public class PluginGUI : XtraUserControl, IPluginView, IGui, IHelpSupportedGui
    {
        private System.ComponentModel.IContainer components;
        private CommonControls.TextBox textBoxDeviceID;
        private CommonControls.TextBox textBoxSensorSerialNumber;
        private CommonControls.TextBox textBoxSoftRev;
        private CommonControls.TextBox textBoxHardRev;
        private CommonControls.TextBox textBoxPrivateLabelDistributorCode;
        private CommonControls.TextBox textBoxPreambles;
        private CommonControls.TextBox textBoxDeviceFunctionFlags;
        private CommonControls.TextBox textBoxPollingAddress;
        private CommonControls.TextBox textBoxManufacturerId;
        private CommonControls.TextBox textBoxTransmitterSpecCmdRev;
        private CommonControls.TextBox textBoxUniversalCmdRev;
        private CommonControls.TextBox textBoxMfrDeviceType;
        private CommonControls.TextBox textBoxFinalAssemblyNumber;
        private GroupControl groupBox3;
        private LabelControl labelManufacturerId;
        private LabelControl labelMfrDeviceType;
        private LabelControl labelDeviceId;
        private LabelControl labelSoftRev;
        private LabelControl labelHardRev;
        private LabelControl labelUniversalCmdRev;
        private LabelControl labelTransmitterSpecCmdRev;
        private LabelControl labelDeviceFunctionFlags;
        private LabelControl labelPrivateLabelDistributorCode;
        private LabelControl labelPollingAddress;
        private LabelControl preamblesLabel;
        private LabelControl labelFinalAssemblyNumber;
        private LabelControl labelSensorSerialNumber;
        private SimpleButton btnWriteConfiguration;
        private SimpleButton btnReadConfiguration;
        private CommonControls.CheckEdit checkEdit1;

        public PluginGUI()
        {
            this.InitializeComponent();
            this.textBoxManufacturerId.Tag = CtrlTags.textBoxManufacturerId;
            this.textBoxDeviceID.Tag = CtrlTags.textBoxDeviceID;
            this.textBoxSoftRev.Tag = CtrlTags.textBoxSoftRev;
            this.textBoxHardRev.Tag = CtrlTags.textBoxHardRev;
            this.textBoxPreambles.Tag = CtrlTags.textBoxPreambles;
            this.textBoxFinalAssemblyNumber.Tag = CtrlTags.textBoxFinalAssemblyNumber;
            this.textBoxPollingAddress.Tag = CtrlTags.textBoxPollingAddress;
            this.textBoxMfrDeviceType.Tag = CtrlTags.textBoxMfrDeviceType;
            this.textBoxUniversalCmdRev.Tag = CtrlTags.textBoxUniversalCmdRev;
            this.textBoxTransmitterSpecCmdRev.Tag = CtrlTags.textBoxTransmitterSpecCmdRev;
            this.textBoxDeviceFunctionFlags.Tag = CtrlTags.textBoxDeviceFunctionFlags;
            this.textBoxPrivateLabelDistributorCode.Tag = CtrlTags.textBoxPrivateLabelDistributorCode;
            this.textBoxSensorSerialNumber.Tag = CtrlTags.textBoxSensorSerialNumber;
            this.btnReadConfiguration.Tag = CtrlTags.TagReadParameters;
            this.btnWriteConfiguration.Tag = CtrlTags.TagWriteParameters;
        }

        string IPluginView.DeviceId
        {
            set
            {
                this.textBoxDeviceID.Text = value;
            }
        }

        string IPluginView.ManufacturerIdCode
        {
            set
            {
                this.textBoxManufacturerId.Text = value;
            }
        }

        string IPluginView.ManufacturerDeviceTypeCode
        {
            set
            {
                this.textBoxMfrDeviceType.Text = value;
            }
        }

        string IPluginView.NumberOfPreambles
        {
            set
            {
                this.textBoxPreambles.Text = value;
            }
        }

        string IPluginView.UniversalCommandRevision
        {
            set
            {
                this.textBoxUniversalCmdRev.Text = value;
            }
        }

        string IPluginView.TransmitterSpecCmdRev
        {
            set
            {
                this.textBoxTransmitterSpecCmdRev.Text = value;
            }
        }

        string IPluginView.SoftwareRevision
        {
            set
            {
                this.textBoxSoftRev.Text = value;
            }
        }

        string IPluginView.HardwareRevision
        {
            set
            {
                this.textBoxHardRev.Text = value;
            }
        }

        string IPluginView.DeviceFunctionFlags
        {
            set
            {
                this.textBoxDeviceFunctionFlags.Text = value;
            }
        }

        string IPluginView.SensorSerialNumber
        {
            set
            {
                this.textBoxSensorSerialNumber.Text = value;
            }
        }

        string IPluginView.PrivateLabelDistributorCode
        {
            set
            {
                this.textBoxPrivateLabelDistributorCode.Text = value;
            }
        }

        string IPluginView.PoolingAddress
        {
            set
            {
                this.textBoxPollingAddress.Text = value;
            }
        }

        bool IPluginView.LoopCurrentEnabled
        {
            get
            {
                return this.checkEdit1.Checked;
            }
            set
            {
                this.checkEdit1.Checked = value;
            }
        }

        bool IPluginView.LoopCurrentEnabledVisible
        {
            set
            {
                this.checkEdit1.Visible = value;
            }
        }

        bool IPluginView.LoopCurrentEnabledChanged
        {
            set
            {
                this.checkEdit1.IsChanged = value;
            }
        }

        string IPluginView.FinalAssemblyNumber
        {
            set
            {
                this.textBoxFinalAssemblyNumber.Text = value;
            }
        }

        bool IPluginView.PollingAddressChanged
        {
            set
            {
                this.textBoxPollingAddress.IsChanged = value;
            }
        }

        bool IPluginView.FinalAssemblyNumberChanged
        {
            set
            {
                this.textBoxFinalAssemblyNumber.IsChanged = value;
            }
        }

        bool IPluginView.NumberOfPreamblesChanged
        {
            set
            {
                this.textBoxPreambles.IsChanged = value;
            }
        }

        bool IPluginView.SensorSerialNumberChanged
        {
            set
            {
                this.textBoxSensorSerialNumber.IsChanged = value;
            }
        }

        bool IPluginView.PollingAddressInvalid
        {
            set
            {
                this.textBoxPollingAddress.IsNotValid = value;
            }
        }

        bool IPluginView.FinalAssemblyNumberInvalid
        {
            set
            {
                this.textBoxFinalAssemblyNumber.IsNotValid = value;
            }
        }

        bool IPluginView.NumberOfPreamblesInvalid
        {
            set
            {
                this.textBoxPreambles.IsNotValid = value;
            }
        }

        bool IPluginView.SensorSerialNumberInvalid
        {
            set
            {
                this.textBoxSensorSerialNumber.IsNotValid = value;
            }
        }

        event EventHandler<TextEventArgs> IPluginView.PreamblesChange
        {
            add
            {
                this.textBoxPreambles.TextChanged += value;
            }
            remove
            {
                this.textBoxPreambles.TextChanged -= value;
            }
        }

        public event EventHandler<TextEventArgs> FinalAssemblyNumberChange
        {
            add
            {
                this.textBoxFinalAssemblyNumber.TextChanged += value;
            }
            remove
            {
                this.textBoxFinalAssemblyNumber.TextChanged -= value;
            }
        }

        public event EventHandler<TextEventArgs> PoolingAddressChange
        {
            add
            {
                this.textBoxPollingAddress.TextChanged += value;
            }
            remove
            {
                this.textBoxPollingAddress.TextChanged -= value;
            }
        }

        public event EventHandler<TextEventArgs> SensorSerialNumberChange
        {
            add
            {
                this.textBoxSensorSerialNumber.TextChanged += value;
            }
            remove
            {
                this.textBoxSensorSerialNumber.TextChanged -= value;
            }
        }

        public event EventHandler LoopCurrentEnabledChange
        {
            add
            {
                this.checkEdit1.CheckedChanged += value;
            }
            remove
            {
                this.checkEdit1.CheckedChanged -= value;
            }
        }

        private void textBoxManufacturerId_MouseMove(object sender, MouseEventArgs e)
        {
        }

        public Image Icon
        {
            get
            {
                return HartUniversalDevicePlugin.Resources.Resource.info_icon;
            }
        }

        public string TabLabel
        {
            get
            {
                return HartUniversalDevicePlugin.Resources.Resource.PluginLabel;
            }
        }

        public void SetHelpKeywords(HelpProvider helpProvider)
        {
            helpProvider.SetHelpKeyword(this, @"tabs\Identify.html");
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        }

        string IPluginView.lblDeviceId
        {
            set
            {
                this.labelDeviceId.Text = value;
            }
        }

        string IPluginView.lblManufacturerIdCode
        {
            set
            {
                this.labelManufacturerId.Text = value;
            }
        }

        string IPluginView.lblManufacturerDeviceTypeCode
        {
            set
            {
                this.labelMfrDeviceType.Text = value;
            }
        }

        string IPluginView.lblNumberOfPreambles
        {
            set
            {
                this.preamblesLabel.Text = value;
            }
        }

        string IPluginView.lblUniversalCommandRevision
        {
            set
            {
                this.labelUniversalCmdRev.Text = value;
            }
        }

        string IPluginView.lblTransmitterSpecCmdRev
        {
            set
            {
                this.labelTransmitterSpecCmdRev.Text = value;
            }
        }

        string IPluginView.lblSoftwareRevision
        {
            set
            {
                this.labelSoftRev.Text = value;
            }
        }

        string IPluginView.lblHardwareRevision
        {
            set
            {
                this.labelHardRev.Text = value;
            }
        }

        string IPluginView.lblDeviceFunctionFlags
        {
            set
            {
                this.labelDeviceFunctionFlags.Text = value;
            }
        }

        string IPluginView.lblSensorSerialNumber
        {
            set
            {
                this.labelSensorSerialNumber.Text = value;
            }
        }

        string IPluginView.lblPrivateLabelDistributorCode
        {
            set
            {
                this.labelPrivateLabelDistributorCode.Text = value;
            }
        }

        string IPluginView.lblPoolingAddress
        {
            set
            {
                this.labelPollingAddress.Text = value;
            }
        }

        string IPluginView.lblFinalAssemblyNumber
        {
            set
            {
                this.labelFinalAssemblyNumber.Text = value;
            }
        }

        public event EventHandler OnReadBtnClicked
        {
            add
            {
                this.btnReadConfiguration.Click += value;
            }
            remove
            {
                this.btnReadConfiguration.Click -= value;
            }
        }

        public event EventHandler OnWriteBtnClicked
        {
            add
            {
                this.btnWriteConfiguration.Click += value;
            }
            remove
            {
                this.btnWriteConfiguration.Click -= value;
            }

        }

        public bool BtnWriteEnabled
        {
            set
            {
                this.btnWriteConfiguration.Enabled = value;
            }
        }

        public bool BtnReadEnabled
        {
            set
            {
                this.btnReadConfiguration.Enabled = value;
            }
        }

        public bool SensorSerialNumberReadOnly
        {
            set
            {
                this.textBoxSensorSerialNumber.ReadOnly = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginGUI));
            this.groupBox3 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit1 = new CommonControls.CheckEdit();
            this.labelSensorSerialNumber = new DevExpress.XtraEditors.LabelControl();
            this.labelFinalAssemblyNumber = new DevExpress.XtraEditors.LabelControl();
            this.preamblesLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelPollingAddress = new DevExpress.XtraEditors.LabelControl();
            this.labelPrivateLabelDistributorCode = new DevExpress.XtraEditors.LabelControl();
            this.labelDeviceFunctionFlags = new DevExpress.XtraEditors.LabelControl();
            this.labelTransmitterSpecCmdRev = new DevExpress.XtraEditors.LabelControl();
            this.labelUniversalCmdRev = new DevExpress.XtraEditors.LabelControl();
            this.labelHardRev = new DevExpress.XtraEditors.LabelControl();
            this.labelSoftRev = new DevExpress.XtraEditors.LabelControl();
            this.labelDeviceId = new DevExpress.XtraEditors.LabelControl();
            this.labelMfrDeviceType = new DevExpress.XtraEditors.LabelControl();
            this.labelManufacturerId = new DevExpress.XtraEditors.LabelControl();
            this.textBoxDeviceID = new CommonControls.TextBox();
            this.textBoxSensorSerialNumber = new CommonControls.TextBox();
            this.textBoxSoftRev = new CommonControls.TextBox();
            this.textBoxHardRev = new CommonControls.TextBox();
            this.textBoxPrivateLabelDistributorCode = new CommonControls.TextBox();
            this.textBoxPreambles = new CommonControls.TextBox();
            this.textBoxDeviceFunctionFlags = new CommonControls.TextBox();
            this.textBoxPollingAddress = new CommonControls.TextBox();
            this.textBoxManufacturerId = new CommonControls.TextBox();
            this.textBoxTransmitterSpecCmdRev = new CommonControls.TextBox();
            this.textBoxUniversalCmdRev = new CommonControls.TextBox();
            this.textBoxMfrDeviceType = new CommonControls.TextBox();
            this.textBoxFinalAssemblyNumber = new CommonControls.TextBox();
            this.btnWriteConfiguration = new DevExpress.XtraEditors.SimpleButton();
            this.btnReadConfiguration = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDeviceID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSensorSerialNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSoftRev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHardRev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPrivateLabelDistributorCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPreambles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDeviceFunctionFlags.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPollingAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxManufacturerId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTransmitterSpecCmdRev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUniversalCmdRev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMfrDeviceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFinalAssemblyNumber.Properties)).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupBox3.AppearanceCaption.Font")));
            this.groupBox3.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupBox3.AppearanceCaption.GradientMode")));
            this.groupBox3.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("groupBox3.AppearanceCaption.Image")));
            this.groupBox3.AppearanceCaption.Options.UseFont = true;
            this.groupBox3.Controls.Add(this.checkEdit1);
            this.groupBox3.Controls.Add(this.labelSensorSerialNumber);
            this.groupBox3.Controls.Add(this.labelFinalAssemblyNumber);
            this.groupBox3.Controls.Add(this.preamblesLabel);
            this.groupBox3.Controls.Add(this.labelPollingAddress);
            this.groupBox3.Controls.Add(this.labelPrivateLabelDistributorCode);
            this.groupBox3.Controls.Add(this.labelDeviceFunctionFlags);
            this.groupBox3.Controls.Add(this.labelTransmitterSpecCmdRev);
            this.groupBox3.Controls.Add(this.labelUniversalCmdRev);
            this.groupBox3.Controls.Add(this.labelHardRev);
            this.groupBox3.Controls.Add(this.labelSoftRev);
            this.groupBox3.Controls.Add(this.labelDeviceId);
            this.groupBox3.Controls.Add(this.labelMfrDeviceType);
            this.groupBox3.Controls.Add(this.labelManufacturerId);
            this.groupBox3.Controls.Add(this.textBoxDeviceID);
            this.groupBox3.Controls.Add(this.textBoxSensorSerialNumber);
            this.groupBox3.Controls.Add(this.textBoxSoftRev);
            this.groupBox3.Controls.Add(this.textBoxHardRev);
            this.groupBox3.Controls.Add(this.textBoxPrivateLabelDistributorCode);
            this.groupBox3.Controls.Add(this.textBoxPreambles);
            this.groupBox3.Controls.Add(this.textBoxDeviceFunctionFlags);
            this.groupBox3.Controls.Add(this.textBoxPollingAddress);
            this.groupBox3.Controls.Add(this.textBoxManufacturerId);
            this.groupBox3.Controls.Add(this.textBoxTransmitterSpecCmdRev);
            this.groupBox3.Controls.Add(this.textBoxUniversalCmdRev);
            this.groupBox3.Controls.Add(this.textBoxMfrDeviceType);
            this.groupBox3.Controls.Add(this.textBoxFinalAssemblyNumber);
            this.groupBox3.Name = "groupBox3";
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.IsChanged = false;
            this.checkEdit1.IsChangedColor = System.Drawing.Color.Yellow;
            this.checkEdit1.IsNotValid = false;
            this.checkEdit1.IsNotValidColor = System.Drawing.Color.Red;
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.AccessibleDescription = resources.GetString("checkEdit1.Properties.AccessibleDescription");
            this.checkEdit1.Properties.AccessibleName = resources.GetString("checkEdit1.Properties.AccessibleName");
            this.checkEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("checkEdit1.Properties.Appearance.BackColor")));
            this.checkEdit1.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkEdit1.Properties.Appearance.GradientMode")));
            this.checkEdit1.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("checkEdit1.Properties.Appearance.Image")));
            this.checkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.checkEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit1.Properties.AutoHeight")));
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.Properties.DisplayValueChecked = resources.GetString("checkEdit1.Properties.DisplayValueChecked");
            this.checkEdit1.Properties.DisplayValueGrayed = resources.GetString("checkEdit1.Properties.DisplayValueGrayed");
            this.checkEdit1.Properties.DisplayValueUnchecked = resources.GetString("checkEdit1.Properties.DisplayValueUnchecked");
            this.checkEdit1.ReadonlyProperty = false;
            resources.ApplyResources(this.labelSensorSerialNumber, "labelSensorSerialNumber");
            this.labelSensorSerialNumber.Name = "labelSensorSerialNumber";
            resources.ApplyResources(this.labelFinalAssemblyNumber, "labelFinalAssemblyNumber");
            this.labelFinalAssemblyNumber.Name = "labelFinalAssemblyNumber";
            resources.ApplyResources(this.preamblesLabel, "preamblesLabel");
            this.preamblesLabel.Name = "preamblesLabel";
            resources.ApplyResources(this.labelPollingAddress, "labelPollingAddress");
            this.labelPollingAddress.Name = "labelPollingAddress";
            resources.ApplyResources(this.labelPrivateLabelDistributorCode, "labelPrivateLabelDistributorCode");
            this.labelPrivateLabelDistributorCode.Name = "labelPrivateLabelDistributorCode";
            resources.ApplyResources(this.labelDeviceFunctionFlags, "labelDeviceFunctionFlags");
            this.labelDeviceFunctionFlags.Name = "labelDeviceFunctionFlags";
            resources.ApplyResources(this.labelTransmitterSpecCmdRev, "labelTransmitterSpecCmdRev");
            this.labelTransmitterSpecCmdRev.Name = "labelTransmitterSpecCmdRev";
            resources.ApplyResources(this.labelUniversalCmdRev, "labelUniversalCmdRev");
            this.labelUniversalCmdRev.Name = "labelUniversalCmdRev";
            resources.ApplyResources(this.labelHardRev, "labelHardRev");
            this.labelHardRev.Name = "labelHardRev";
            resources.ApplyResources(this.labelSoftRev, "labelSoftRev");
            this.labelSoftRev.Name = "labelSoftRev";
            resources.ApplyResources(this.labelDeviceId, "labelDeviceId");
            this.labelDeviceId.Name = "labelDeviceId";
            resources.ApplyResources(this.labelMfrDeviceType, "labelMfrDeviceType");
            this.labelMfrDeviceType.Name = "labelMfrDeviceType";
            resources.ApplyResources(this.labelManufacturerId, "labelManufacturerId");
            this.labelManufacturerId.Name = "labelManufacturerId";
            resources.ApplyResources(this.textBoxDeviceID, "textBoxDeviceID");
            this.textBoxDeviceID.IsChanged = false;
            this.textBoxDeviceID.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxDeviceID.IsNotValid = false;
            this.textBoxDeviceID.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxDeviceID.Name = "textBoxDeviceID";
            this.textBoxDeviceID.Properties.AccessibleDescription = resources.GetString("textBoxDeviceID.Properties.AccessibleDescription");
            this.textBoxDeviceID.Properties.AccessibleName = resources.GetString("textBoxDeviceID.Properties.AccessibleName");
            this.textBoxDeviceID.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textBoxDeviceID.Properties.Appearance.BackColor")));
            this.textBoxDeviceID.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxDeviceID.Properties.Appearance.Font")));
            this.textBoxDeviceID.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxDeviceID.Properties.Appearance.GradientMode")));
            this.textBoxDeviceID.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxDeviceID.Properties.Appearance.Image")));
            this.textBoxDeviceID.Properties.Appearance.Options.UseBackColor = true;
            this.textBoxDeviceID.Properties.Appearance.Options.UseFont = true;
            this.textBoxDeviceID.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxDeviceID.Properties.AutoHeight")));
            this.textBoxDeviceID.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxDeviceID.Properties.Mask.AutoComplete")));
            this.textBoxDeviceID.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxDeviceID.Properties.Mask.BeepOnError")));
            this.textBoxDeviceID.Properties.Mask.EditMask = resources.GetString("textBoxDeviceID.Properties.Mask.EditMask");
            this.textBoxDeviceID.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxDeviceID.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxDeviceID.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxDeviceID.Properties.Mask.MaskType")));
            this.textBoxDeviceID.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxDeviceID.Properties.Mask.PlaceHolder")));
            this.textBoxDeviceID.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxDeviceID.Properties.Mask.SaveLiteral")));
            this.textBoxDeviceID.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxDeviceID.Properties.Mask.ShowPlaceHolders")));
            this.textBoxDeviceID.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxDeviceID.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxDeviceID.Properties.NullValuePrompt = resources.GetString("textBoxDeviceID.Properties.NullValuePrompt");
            this.textBoxDeviceID.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxDeviceID.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxDeviceID.Properties.ReadOnly = true;
            this.textBoxDeviceID.ReadOnly = true;
            this.textBoxDeviceID.TabStop = false;
            this.textBoxDeviceID.Tag = "Numer seryjny";
            resources.ApplyResources(this.textBoxSensorSerialNumber, "textBoxSensorSerialNumber");
            this.textBoxSensorSerialNumber.IsChanged = false;
            this.textBoxSensorSerialNumber.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxSensorSerialNumber.IsNotValid = false;
            this.textBoxSensorSerialNumber.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxSensorSerialNumber.Name = "textBoxSensorSerialNumber";
            this.textBoxSensorSerialNumber.Properties.AccessibleDescription = resources.GetString("textBoxSensorSerialNumber.Properties.AccessibleDescription");
            this.textBoxSensorSerialNumber.Properties.AccessibleName = resources.GetString("textBoxSensorSerialNumber.Properties.AccessibleName");
            this.textBoxSensorSerialNumber.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textBoxSensorSerialNumber.Properties.Appearance.BackColor")));
            this.textBoxSensorSerialNumber.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxSensorSerialNumber.Properties.Appearance.Font")));
            this.textBoxSensorSerialNumber.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxSensorSerialNumber.Properties.Appearance.GradientMode")));
            this.textBoxSensorSerialNumber.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxSensorSerialNumber.Properties.Appearance.Image")));
            this.textBoxSensorSerialNumber.Properties.Appearance.Options.UseBackColor = true;
            this.textBoxSensorSerialNumber.Properties.Appearance.Options.UseFont = true;
            this.textBoxSensorSerialNumber.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxSensorSerialNumber.Properties.AutoHeight")));
            this.textBoxSensorSerialNumber.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxSensorSerialNumber.Properties.Mask.AutoComplete")));
            this.textBoxSensorSerialNumber.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxSensorSerialNumber.Properties.Mask.BeepOnError")));
            this.textBoxSensorSerialNumber.Properties.Mask.EditMask = resources.GetString("textBoxSensorSerialNumber.Properties.Mask.EditMask");
            this.textBoxSensorSerialNumber.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxSensorSerialNumber.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxSensorSerialNumber.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxSensorSerialNumber.Properties.Mask.MaskType")));
            this.textBoxSensorSerialNumber.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxSensorSerialNumber.Properties.Mask.PlaceHolder")));
            this.textBoxSensorSerialNumber.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxSensorSerialNumber.Properties.Mask.SaveLiteral")));
            this.textBoxSensorSerialNumber.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxSensorSerialNumber.Properties.Mask.ShowPlaceHolders")));
            this.textBoxSensorSerialNumber.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxSensorSerialNumber.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxSensorSerialNumber.Properties.NullValuePrompt = resources.GetString("textBoxSensorSerialNumber.Properties.NullValuePrompt");
            this.textBoxSensorSerialNumber.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxSensorSerialNumber.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxSensorSerialNumber.ReadOnly = false;
            this.textBoxSensorSerialNumber.Tag = "Nr seryjny czujnika";
            resources.ApplyResources(this.textBoxSoftRev, "textBoxSoftRev");
            this.textBoxSoftRev.IsChanged = false;
            this.textBoxSoftRev.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxSoftRev.IsNotValid = false;
            this.textBoxSoftRev.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxSoftRev.Name = "textBoxSoftRev";
            this.textBoxSoftRev.Properties.AccessibleDescription = resources.GetString("textBoxSoftRev.Properties.AccessibleDescription");
            this.textBoxSoftRev.Properties.AccessibleName = resources.GetString("textBoxSoftRev.Properties.AccessibleName");
            this.textBoxSoftRev.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textBoxSoftRev.Properties.Appearance.BackColor")));
            this.textBoxSoftRev.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxSoftRev.Properties.Appearance.Font")));
            this.textBoxSoftRev.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxSoftRev.Properties.Appearance.GradientMode")));
            this.textBoxSoftRev.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxSoftRev.Properties.Appearance.Image")));
            this.textBoxSoftRev.Properties.Appearance.Options.UseBackColor = true;
            this.textBoxSoftRev.Properties.Appearance.Options.UseFont = true;
            this.textBoxSoftRev.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxSoftRev.Properties.AutoHeight")));
            this.textBoxSoftRev.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxSoftRev.Properties.Mask.AutoComplete")));
            this.textBoxSoftRev.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxSoftRev.Properties.Mask.BeepOnError")));
            this.textBoxSoftRev.Properties.Mask.EditMask = resources.GetString("textBoxSoftRev.Properties.Mask.EditMask");
            this.textBoxSoftRev.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxSoftRev.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxSoftRev.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxSoftRev.Properties.Mask.MaskType")));
            this.textBoxSoftRev.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxSoftRev.Properties.Mask.PlaceHolder")));
            this.textBoxSoftRev.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxSoftRev.Properties.Mask.SaveLiteral")));
            this.textBoxSoftRev.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxSoftRev.Properties.Mask.ShowPlaceHolders")));
            this.textBoxSoftRev.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxSoftRev.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxSoftRev.Properties.NullValuePrompt = resources.GetString("textBoxSoftRev.Properties.NullValuePrompt");
            this.textBoxSoftRev.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxSoftRev.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxSoftRev.Properties.ReadOnly = true;
            this.textBoxSoftRev.ReadOnly = true;
            this.textBoxSoftRev.TabStop = false;
            this.textBoxSoftRev.Tag = "Rewizja software\'u";
            resources.ApplyResources(this.textBoxHardRev, "textBoxHardRev");
            this.textBoxHardRev.IsChanged = false;
            this.textBoxHardRev.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxHardRev.IsNotValid = false;
            this.textBoxHardRev.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxHardRev.Name = "textBoxHardRev";
            this.textBoxHardRev.Properties.AccessibleDescription = resources.GetString("textBoxHardRev.Properties.AccessibleDescription");
            this.textBoxHardRev.Properties.AccessibleName = resources.GetString("textBoxHardRev.Properties.AccessibleName");
            this.textBoxHardRev.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textBoxHardRev.Properties.Appearance.BackColor")));
            this.textBoxHardRev.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxHardRev.Properties.Appearance.Font")));
            this.textBoxHardRev.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxHardRev.Properties.Appearance.GradientMode")));
            this.textBoxHardRev.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxHardRev.Properties.Appearance.Image")));
            this.textBoxHardRev.Properties.Appearance.Options.UseBackColor = true;
            this.textBoxHardRev.Properties.Appearance.Options.UseFont = true;
            this.textBoxHardRev.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxHardRev.Properties.AutoHeight")));
            this.textBoxHardRev.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxHardRev.Properties.Mask.AutoComplete")));
            this.textBoxHardRev.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxHardRev.Properties.Mask.BeepOnError")));
            this.textBoxHardRev.Properties.Mask.EditMask = resources.GetString("textBoxHardRev.Properties.Mask.EditMask");
            this.textBoxHardRev.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxHardRev.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxHardRev.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxHardRev.Properties.Mask.MaskType")));
            this.textBoxHardRev.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxHardRev.Properties.Mask.PlaceHolder")));
            this.textBoxHardRev.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxHardRev.Properties.Mask.SaveLiteral")));
            this.textBoxHardRev.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxHardRev.Properties.Mask.ShowPlaceHolders")));
            this.textBoxHardRev.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxHardRev.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxHardRev.Properties.NullValuePrompt = resources.GetString("textBoxHardRev.Properties.NullValuePrompt");
            this.textBoxHardRev.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxHardRev.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxHardRev.Properties.ReadOnly = true;
            this.textBoxHardRev.ReadOnly = true;
            this.textBoxHardRev.TabStop = false;
            this.textBoxHardRev.Tag = "Nr rewizji hardware\'u";
            resources.ApplyResources(this.textBoxPrivateLabelDistributorCode, "textBoxPrivateLabelDistributorCode");
            this.textBoxPrivateLabelDistributorCode.IsChanged = false;
            this.textBoxPrivateLabelDistributorCode.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxPrivateLabelDistributorCode.IsNotValid = false;
            this.textBoxPrivateLabelDistributorCode.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxPrivateLabelDistributorCode.Name = "textBoxPrivateLabelDistributorCode";
            this.textBoxPrivateLabelDistributorCode.Properties.AccessibleDescription = resources.GetString("textBoxPrivateLabelDistributorCode.Properties.AccessibleDescription");
            this.textBoxPrivateLabelDistributorCode.Properties.AccessibleName = resources.GetString("textBoxPrivateLabelDistributorCode.Properties.AccessibleName");
            this.textBoxPrivateLabelDistributorCode.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textBoxPrivateLabelDistributorCode.Properties.Appearance.BackColor")));
            this.textBoxPrivateLabelDistributorCode.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxPrivateLabelDistributorCode.Properties.Appearance.Font")));
            this.textBoxPrivateLabelDistributorCode.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxPrivateLabelDistributorCode.Properties.Appearance.GradientMode")));
            this.textBoxPrivateLabelDistributorCode.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxPrivateLabelDistributorCode.Properties.Appearance.Image")));
            this.textBoxPrivateLabelDistributorCode.Properties.Appearance.Options.UseBackColor = true;
            this.textBoxPrivateLabelDistributorCode.Properties.Appearance.Options.UseFont = true;
            this.textBoxPrivateLabelDistributorCode.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxPrivateLabelDistributorCode.Properties.AutoHeight")));
            this.textBoxPrivateLabelDistributorCode.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxPrivateLabelDistributorCode.Properties.Mask.AutoComplete")));
            this.textBoxPrivateLabelDistributorCode.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxPrivateLabelDistributorCode.Properties.Mask.BeepOnError")));
            this.textBoxPrivateLabelDistributorCode.Properties.Mask.EditMask = resources.GetString("textBoxPrivateLabelDistributorCode.Properties.Mask.EditMask");
            this.textBoxPrivateLabelDistributorCode.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxPrivateLabelDistributorCode.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxPrivateLabelDistributorCode.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxPrivateLabelDistributorCode.Properties.Mask.MaskType")));
            this.textBoxPrivateLabelDistributorCode.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxPrivateLabelDistributorCode.Properties.Mask.PlaceHolder")));
            this.textBoxPrivateLabelDistributorCode.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxPrivateLabelDistributorCode.Properties.Mask.SaveLiteral")));
            this.textBoxPrivateLabelDistributorCode.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxPrivateLabelDistributorCode.Properties.Mask.ShowPlaceHolders")));
            this.textBoxPrivateLabelDistributorCode.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxPrivateLabelDistributorCode.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxPrivateLabelDistributorCode.Properties.NullValuePrompt = resources.GetString("textBoxPrivateLabelDistributorCode.Properties.NullValuePrompt");
            this.textBoxPrivateLabelDistributorCode.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxPrivateLabelDistributorCode.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxPrivateLabelDistributorCode.Properties.ReadOnly = true;
            this.textBoxPrivateLabelDistributorCode.ReadOnly = true;
            this.textBoxPrivateLabelDistributorCode.TabStop = false;
            this.textBoxPrivateLabelDistributorCode.Tag = "Kod dystrybutora";
            resources.ApplyResources(this.textBoxPreambles, "textBoxPreambles");
            this.textBoxPreambles.IsChanged = false;
            this.textBoxPreambles.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxPreambles.IsNotValid = false;
            this.textBoxPreambles.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxPreambles.Name = "textBoxPreambles";
            this.textBoxPreambles.Properties.AccessibleDescription = resources.GetString("textBoxPreambles.Properties.AccessibleDescription");
            this.textBoxPreambles.Properties.AccessibleName = resources.GetString("textBoxPreambles.Properties.AccessibleName");
            this.textBoxPreambles.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textBoxPreambles.Properties.Appearance.BackColor")));
            this.textBoxPreambles.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxPreambles.Properties.Appearance.Font")));
            this.textBoxPreambles.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxPreambles.Properties.Appearance.GradientMode")));
            this.textBoxPreambles.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxPreambles.Properties.Appearance.Image")));
            this.textBoxPreambles.Properties.Appearance.Options.UseBackColor = true;
            this.textBoxPreambles.Properties.Appearance.Options.UseFont = true;
            this.textBoxPreambles.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxPreambles.Properties.AutoHeight")));
            this.textBoxPreambles.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxPreambles.Properties.Mask.AutoComplete")));
            this.textBoxPreambles.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxPreambles.Properties.Mask.BeepOnError")));
            this.textBoxPreambles.Properties.Mask.EditMask = resources.GetString("textBoxPreambles.Properties.Mask.EditMask");
            this.textBoxPreambles.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxPreambles.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxPreambles.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxPreambles.Properties.Mask.MaskType")));
            this.textBoxPreambles.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxPreambles.Properties.Mask.PlaceHolder")));
            this.textBoxPreambles.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxPreambles.Properties.Mask.SaveLiteral")));
            this.textBoxPreambles.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxPreambles.Properties.Mask.ShowPlaceHolders")));
            this.textBoxPreambles.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxPreambles.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxPreambles.Properties.NullValuePrompt = resources.GetString("textBoxPreambles.Properties.NullValuePrompt");
            this.textBoxPreambles.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxPreambles.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxPreambles.ReadOnly = false;
            this.textBoxPreambles.Tag = "Liczba preambuł";
            resources.ApplyResources(this.textBoxDeviceFunctionFlags, "textBoxDeviceFunctionFlags");
            this.textBoxDeviceFunctionFlags.IsChanged = false;
            this.textBoxDeviceFunctionFlags.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxDeviceFunctionFlags.IsNotValid = false;
            this.textBoxDeviceFunctionFlags.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxDeviceFunctionFlags.Name = "textBoxDeviceFunctionFlags";
            this.textBoxDeviceFunctionFlags.Properties.AccessibleDescription = resources.GetString("textBoxDeviceFunctionFlags.Properties.AccessibleDescription");
            this.textBoxDeviceFunctionFlags.Properties.AccessibleName = resources.GetString("textBoxDeviceFunctionFlags.Properties.AccessibleName");
            this.textBoxDeviceFunctionFlags.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textBoxDeviceFunctionFlags.Properties.Appearance.BackColor")));
            this.textBoxDeviceFunctionFlags.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxDeviceFunctionFlags.Properties.Appearance.Font")));
            this.textBoxDeviceFunctionFlags.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxDeviceFunctionFlags.Properties.Appearance.GradientMode")));
            this.textBoxDeviceFunctionFlags.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxDeviceFunctionFlags.Properties.Appearance.Image")));
            this.textBoxDeviceFunctionFlags.Properties.Appearance.Options.UseBackColor = true;
            this.textBoxDeviceFunctionFlags.Properties.Appearance.Options.UseFont = true;
            this.textBoxDeviceFunctionFlags.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxDeviceFunctionFlags.Properties.AutoHeight")));
            this.textBoxDeviceFunctionFlags.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxDeviceFunctionFlags.Properties.Mask.AutoComplete")));
            this.textBoxDeviceFunctionFlags.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxDeviceFunctionFlags.Properties.Mask.BeepOnError")));
            this.textBoxDeviceFunctionFlags.Properties.Mask.EditMask = resources.GetString("textBoxDeviceFunctionFlags.Properties.Mask.EditMask");
            this.textBoxDeviceFunctionFlags.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxDeviceFunctionFlags.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxDeviceFunctionFlags.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxDeviceFunctionFlags.Properties.Mask.MaskType")));
            this.textBoxDeviceFunctionFlags.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxDeviceFunctionFlags.Properties.Mask.PlaceHolder")));
            this.textBoxDeviceFunctionFlags.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxDeviceFunctionFlags.Properties.Mask.SaveLiteral")));
            this.textBoxDeviceFunctionFlags.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxDeviceFunctionFlags.Properties.Mask.ShowPlaceHolders")));
            this.textBoxDeviceFunctionFlags.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxDeviceFunctionFlags.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxDeviceFunctionFlags.Properties.NullValuePrompt = resources.GetString("textBoxDeviceFunctionFlags.Properties.NullValuePrompt");
            this.textBoxDeviceFunctionFlags.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxDeviceFunctionFlags.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxDeviceFunctionFlags.Properties.ReadOnly = true;
            this.textBoxDeviceFunctionFlags.ReadOnly = true;
            this.textBoxDeviceFunctionFlags.TabStop = false;
            this.textBoxDeviceFunctionFlags.Tag = "Flagi";
            resources.ApplyResources(this.textBoxPollingAddress, "textBoxPollingAddress");
            this.textBoxPollingAddress.IsChanged = false;
            this.textBoxPollingAddress.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxPollingAddress.IsNotValid = false;
            this.textBoxPollingAddress.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxPollingAddress.Name = "textBoxPollingAddress";
            this.textBoxPollingAddress.Properties.AccessibleDescription = resources.GetString("textBoxPollingAddress.Properties.AccessibleDescription");
            this.textBoxPollingAddress.Properties.AccessibleName = resources.GetString("textBoxPollingAddress.Properties.AccessibleName");
            this.textBoxPollingAddress.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textBoxPollingAddress.Properties.Appearance.BackColor")));
            this.textBoxPollingAddress.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxPollingAddress.Properties.Appearance.Font")));
            this.textBoxPollingAddress.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxPollingAddress.Properties.Appearance.GradientMode")));
            this.textBoxPollingAddress.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxPollingAddress.Properties.Appearance.Image")));
            this.textBoxPollingAddress.Properties.Appearance.Options.UseBackColor = true;
            this.textBoxPollingAddress.Properties.Appearance.Options.UseFont = true;
            this.textBoxPollingAddress.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxPollingAddress.Properties.AutoHeight")));
            this.textBoxPollingAddress.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxPollingAddress.Properties.Mask.AutoComplete")));
            this.textBoxPollingAddress.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxPollingAddress.Properties.Mask.BeepOnError")));
            this.textBoxPollingAddress.Properties.Mask.EditMask = resources.GetString("textBoxPollingAddress.Properties.Mask.EditMask");
            this.textBoxPollingAddress.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxPollingAddress.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxPollingAddress.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxPollingAddress.Properties.Mask.MaskType")));
            this.textBoxPollingAddress.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxPollingAddress.Properties.Mask.PlaceHolder")));
            this.textBoxPollingAddress.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxPollingAddress.Properties.Mask.SaveLiteral")));
            this.textBoxPollingAddress.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxPollingAddress.Properties.Mask.ShowPlaceHolders")));
            this.textBoxPollingAddress.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxPollingAddress.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxPollingAddress.Properties.NullValuePrompt = resources.GetString("textBoxPollingAddress.Properties.NullValuePrompt");
            this.textBoxPollingAddress.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxPollingAddress.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxPollingAddress.ReadOnly = false;
            this.textBoxPollingAddress.Tag = "Adres";
            resources.ApplyResources(this.textBoxManufacturerId, "textBoxManufacturerId");
            this.textBoxManufacturerId.IsChanged = false;
            this.textBoxManufacturerId.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxManufacturerId.IsNotValid = false;
            this.textBoxManufacturerId.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxManufacturerId.Name = "textBoxManufacturerId";
            this.textBoxManufacturerId.Properties.AccessibleDescription = resources.GetString("textBoxManufacturerId.Properties.AccessibleDescription");
            this.textBoxManufacturerId.Properties.AccessibleName = resources.GetString("textBoxManufacturerId.Properties.AccessibleName");
            this.textBoxManufacturerId.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textBoxManufacturerId.Properties.Appearance.BackColor")));
            this.textBoxManufacturerId.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxManufacturerId.Properties.Appearance.Font")));
            this.textBoxManufacturerId.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxManufacturerId.Properties.Appearance.GradientMode")));
            this.textBoxManufacturerId.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxManufacturerId.Properties.Appearance.Image")));
            this.textBoxManufacturerId.Properties.Appearance.Options.UseBackColor = true;
            this.textBoxManufacturerId.Properties.Appearance.Options.UseFont = true;
            this.textBoxManufacturerId.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxManufacturerId.Properties.AutoHeight")));
            this.textBoxManufacturerId.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxManufacturerId.Properties.Mask.AutoComplete")));
            this.textBoxManufacturerId.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxManufacturerId.Properties.Mask.BeepOnError")));
            this.textBoxManufacturerId.Properties.Mask.EditMask = resources.GetString("textBoxManufacturerId.Properties.Mask.EditMask");
            this.textBoxManufacturerId.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxManufacturerId.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxManufacturerId.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxManufacturerId.Properties.Mask.MaskType")));
            this.textBoxManufacturerId.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxManufacturerId.Properties.Mask.PlaceHolder")));
            this.textBoxManufacturerId.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxManufacturerId.Properties.Mask.SaveLiteral")));
            this.textBoxManufacturerId.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxManufacturerId.Properties.Mask.ShowPlaceHolders")));
            this.textBoxManufacturerId.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxManufacturerId.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxManufacturerId.Properties.NullValuePrompt = resources.GetString("textBoxManufacturerId.Properties.NullValuePrompt");
            this.textBoxManufacturerId.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxManufacturerId.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxManufacturerId.Properties.ReadOnly = true;
            this.textBoxManufacturerId.ReadOnly = true;
            this.textBoxManufacturerId.TabStop = false;
            this.textBoxManufacturerId.Tag = "Producent urządzenia";
            resources.ApplyResources(this.textBoxTransmitterSpecCmdRev, "textBoxTransmitterSpecCmdRev");
            this.textBoxTransmitterSpecCmdRev.IsChanged = false;
            this.textBoxTransmitterSpecCmdRev.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxTransmitterSpecCmdRev.IsNotValid = false;
            this.textBoxTransmitterSpecCmdRev.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxTransmitterSpecCmdRev.Name = "textBoxTransmitterSpecCmdRev";
            this.textBoxTransmitterSpecCmdRev.Properties.AccessibleDescription = resources.GetString("textBoxTransmitterSpecCmdRev.Properties.AccessibleDescription");
            this.textBoxTransmitterSpecCmdRev.Properties.AccessibleName = resources.GetString("textBoxTransmitterSpecCmdRev.Properties.AccessibleName");
            this.textBoxTransmitterSpecCmdRev.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textBoxTransmitterSpecCmdRev.Properties.Appearance.BackColor")));
            this.textBoxTransmitterSpecCmdRev.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxTransmitterSpecCmdRev.Properties.Appearance.Font")));
            this.textBoxTransmitterSpecCmdRev.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxTransmitterSpecCmdRev.Properties.Appearance.GradientMode")));
            this.textBoxTransmitterSpecCmdRev.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxTransmitterSpecCmdRev.Properties.Appearance.Image")));
            this.textBoxTransmitterSpecCmdRev.Properties.Appearance.Options.UseBackColor = true;
            this.textBoxTransmitterSpecCmdRev.Properties.Appearance.Options.UseFont = true;
            this.textBoxTransmitterSpecCmdRev.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxTransmitterSpecCmdRev.Properties.AutoHeight")));
            this.textBoxTransmitterSpecCmdRev.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxTransmitterSpecCmdRev.Properties.Mask.AutoComplete")));
            this.textBoxTransmitterSpecCmdRev.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxTransmitterSpecCmdRev.Properties.Mask.BeepOnError")));
            this.textBoxTransmitterSpecCmdRev.Properties.Mask.EditMask = resources.GetString("textBoxTransmitterSpecCmdRev.Properties.Mask.EditMask");
            this.textBoxTransmitterSpecCmdRev.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxTransmitterSpecCmdRev.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxTransmitterSpecCmdRev.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxTransmitterSpecCmdRev.Properties.Mask.MaskType")));
            this.textBoxTransmitterSpecCmdRev.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxTransmitterSpecCmdRev.Properties.Mask.PlaceHolder")));
            this.textBoxTransmitterSpecCmdRev.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxTransmitterSpecCmdRev.Properties.Mask.SaveLiteral")));
            this.textBoxTransmitterSpecCmdRev.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxTransmitterSpecCmdRev.Properties.Mask.ShowPlaceHolders")));
            this.textBoxTransmitterSpecCmdRev.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxTransmitterSpecCmdRev.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxTransmitterSpecCmdRev.Properties.NullValuePrompt = resources.GetString("textBoxTransmitterSpecCmdRev.Properties.NullValuePrompt");
            this.textBoxTransmitterSpecCmdRev.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxTransmitterSpecCmdRev.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxTransmitterSpecCmdRev.Properties.ReadOnly = true;
            this.textBoxTransmitterSpecCmdRev.ReadOnly = true;
            this.textBoxTransmitterSpecCmdRev.TabStop = false;
            this.textBoxTransmitterSpecCmdRev.Tag = "Nr rewizji komend secyficznych";
            resources.ApplyResources(this.textBoxUniversalCmdRev, "textBoxUniversalCmdRev");
            this.textBoxUniversalCmdRev.IsChanged = false;
            this.textBoxUniversalCmdRev.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxUniversalCmdRev.IsNotValid = false;
            this.textBoxUniversalCmdRev.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxUniversalCmdRev.Name = "textBoxUniversalCmdRev";
            this.textBoxUniversalCmdRev.Properties.AccessibleDescription = resources.GetString("textBoxUniversalCmdRev.Properties.AccessibleDescription");
            this.textBoxUniversalCmdRev.Properties.AccessibleName = resources.GetString("textBoxUniversalCmdRev.Properties.AccessibleName");
            this.textBoxUniversalCmdRev.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textBoxUniversalCmdRev.Properties.Appearance.BackColor")));
            this.textBoxUniversalCmdRev.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxUniversalCmdRev.Properties.Appearance.Font")));
            this.textBoxUniversalCmdRev.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxUniversalCmdRev.Properties.Appearance.GradientMode")));
            this.textBoxUniversalCmdRev.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxUniversalCmdRev.Properties.Appearance.Image")));
            this.textBoxUniversalCmdRev.Properties.Appearance.Options.UseBackColor = true;
            this.textBoxUniversalCmdRev.Properties.Appearance.Options.UseFont = true;
            this.textBoxUniversalCmdRev.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxUniversalCmdRev.Properties.AutoHeight")));
            this.textBoxUniversalCmdRev.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxUniversalCmdRev.Properties.Mask.AutoComplete")));
            this.textBoxUniversalCmdRev.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxUniversalCmdRev.Properties.Mask.BeepOnError")));
            this.textBoxUniversalCmdRev.Properties.Mask.EditMask = resources.GetString("textBoxUniversalCmdRev.Properties.Mask.EditMask");
            this.textBoxUniversalCmdRev.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxUniversalCmdRev.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxUniversalCmdRev.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxUniversalCmdRev.Properties.Mask.MaskType")));
            this.textBoxUniversalCmdRev.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxUniversalCmdRev.Properties.Mask.PlaceHolder")));
            this.textBoxUniversalCmdRev.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxUniversalCmdRev.Properties.Mask.SaveLiteral")));
            this.textBoxUniversalCmdRev.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxUniversalCmdRev.Properties.Mask.ShowPlaceHolders")));
            this.textBoxUniversalCmdRev.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxUniversalCmdRev.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxUniversalCmdRev.Properties.NullValuePrompt = resources.GetString("textBoxUniversalCmdRev.Properties.NullValuePrompt");
            this.textBoxUniversalCmdRev.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxUniversalCmdRev.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxUniversalCmdRev.Properties.ReadOnly = true;
            this.textBoxUniversalCmdRev.ReadOnly = true;
            this.textBoxUniversalCmdRev.TabStop = false;
            this.textBoxUniversalCmdRev.Tag = "Nr rewizji komend hart";
            resources.ApplyResources(this.textBoxMfrDeviceType, "textBoxMfrDeviceType");
            this.textBoxMfrDeviceType.IsChanged = false;
            this.textBoxMfrDeviceType.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxMfrDeviceType.IsNotValid = false;
            this.textBoxMfrDeviceType.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxMfrDeviceType.Name = "textBoxMfrDeviceType";
            this.textBoxMfrDeviceType.Properties.AccessibleDescription = resources.GetString("textBoxMfrDeviceType.Properties.AccessibleDescription");
            this.textBoxMfrDeviceType.Properties.AccessibleName = resources.GetString("textBoxMfrDeviceType.Properties.AccessibleName");
            this.textBoxMfrDeviceType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textBoxMfrDeviceType.Properties.Appearance.BackColor")));
            this.textBoxMfrDeviceType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxMfrDeviceType.Properties.Appearance.Font")));
            this.textBoxMfrDeviceType.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxMfrDeviceType.Properties.Appearance.GradientMode")));
            this.textBoxMfrDeviceType.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxMfrDeviceType.Properties.Appearance.Image")));
            this.textBoxMfrDeviceType.Properties.Appearance.Options.UseBackColor = true;
            this.textBoxMfrDeviceType.Properties.Appearance.Options.UseFont = true;
            this.textBoxMfrDeviceType.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxMfrDeviceType.Properties.AutoHeight")));
            this.textBoxMfrDeviceType.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxMfrDeviceType.Properties.Mask.AutoComplete")));
            this.textBoxMfrDeviceType.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxMfrDeviceType.Properties.Mask.BeepOnError")));
            this.textBoxMfrDeviceType.Properties.Mask.EditMask = resources.GetString("textBoxMfrDeviceType.Properties.Mask.EditMask");
            this.textBoxMfrDeviceType.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxMfrDeviceType.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxMfrDeviceType.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxMfrDeviceType.Properties.Mask.MaskType")));
            this.textBoxMfrDeviceType.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxMfrDeviceType.Properties.Mask.PlaceHolder")));
            this.textBoxMfrDeviceType.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxMfrDeviceType.Properties.Mask.SaveLiteral")));
            this.textBoxMfrDeviceType.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxMfrDeviceType.Properties.Mask.ShowPlaceHolders")));
            this.textBoxMfrDeviceType.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxMfrDeviceType.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxMfrDeviceType.Properties.NullValuePrompt = resources.GetString("textBoxMfrDeviceType.Properties.NullValuePrompt");
            this.textBoxMfrDeviceType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxMfrDeviceType.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxMfrDeviceType.Properties.ReadOnly = true;
            this.textBoxMfrDeviceType.ReadOnly = true;
            this.textBoxMfrDeviceType.TabStop = false;
            this.textBoxMfrDeviceType.Tag = "Type przetwornika";
            resources.ApplyResources(this.textBoxFinalAssemblyNumber, "textBoxFinalAssemblyNumber");
            this.textBoxFinalAssemblyNumber.IsChanged = false;
            this.textBoxFinalAssemblyNumber.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxFinalAssemblyNumber.IsNotValid = false;
            this.textBoxFinalAssemblyNumber.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxFinalAssemblyNumber.Name = "textBoxFinalAssemblyNumber";
            this.textBoxFinalAssemblyNumber.Properties.AccessibleDescription = resources.GetString("textBoxFinalAssemblyNumber.Properties.AccessibleDescription");
            this.textBoxFinalAssemblyNumber.Properties.AccessibleName = resources.GetString("textBoxFinalAssemblyNumber.Properties.AccessibleName");
            this.textBoxFinalAssemblyNumber.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textBoxFinalAssemblyNumber.Properties.Appearance.BackColor")));
            this.textBoxFinalAssemblyNumber.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxFinalAssemblyNumber.Properties.Appearance.Font")));
            this.textBoxFinalAssemblyNumber.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxFinalAssemblyNumber.Properties.Appearance.GradientMode")));
            this.textBoxFinalAssemblyNumber.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxFinalAssemblyNumber.Properties.Appearance.Image")));
            this.textBoxFinalAssemblyNumber.Properties.Appearance.Options.UseBackColor = true;
            this.textBoxFinalAssemblyNumber.Properties.Appearance.Options.UseFont = true;
            this.textBoxFinalAssemblyNumber.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxFinalAssemblyNumber.Properties.AutoHeight")));
            this.textBoxFinalAssemblyNumber.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxFinalAssemblyNumber.Properties.Mask.AutoComplete")));
            this.textBoxFinalAssemblyNumber.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxFinalAssemblyNumber.Properties.Mask.BeepOnError")));
            this.textBoxFinalAssemblyNumber.Properties.Mask.EditMask = resources.GetString("textBoxFinalAssemblyNumber.Properties.Mask.EditMask");
            this.textBoxFinalAssemblyNumber.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxFinalAssemblyNumber.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxFinalAssemblyNumber.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxFinalAssemblyNumber.Properties.Mask.MaskType")));
            this.textBoxFinalAssemblyNumber.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxFinalAssemblyNumber.Properties.Mask.PlaceHolder")));
            this.textBoxFinalAssemblyNumber.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxFinalAssemblyNumber.Properties.Mask.SaveLiteral")));
            this.textBoxFinalAssemblyNumber.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxFinalAssemblyNumber.Properties.Mask.ShowPlaceHolders")));
            this.textBoxFinalAssemblyNumber.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxFinalAssemblyNumber.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxFinalAssemblyNumber.Properties.NullValuePrompt = resources.GetString("textBoxFinalAssemblyNumber.Properties.NullValuePrompt");
            this.textBoxFinalAssemblyNumber.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxFinalAssemblyNumber.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxFinalAssemblyNumber.ReadOnly = false;
            this.textBoxFinalAssemblyNumber.Tag = "Numer zestawu";
            resources.ApplyResources(this.btnWriteConfiguration, "btnWriteConfiguration");
            this.btnWriteConfiguration.Name = "btnWriteConfiguration";
            resources.ApplyResources(this.btnReadConfiguration, "btnReadConfiguration");
            this.btnReadConfiguration.Name = "btnReadConfiguration";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.btnReadConfiguration);
            base.Controls.Add(this.btnWriteConfiguration);
            base.Controls.Add(this.groupBox3);
            this.MinimumSize = new Size(600, 400);
            base.Name = "PluginGUI";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDeviceID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSensorSerialNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSoftRev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHardRev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPrivateLabelDistributorCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPreambles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDeviceFunctionFlags.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPollingAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxManufacturerId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTransmitterSpecCmdRev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUniversalCmdRev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMfrDeviceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFinalAssemblyNumber.Properties)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
