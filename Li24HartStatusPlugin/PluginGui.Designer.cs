using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;
using Li24HartStatusPlugin.Properties;
using CommonControls;
using StatusCheckBoxList;

namespace Li24HartStatusPlugin
{
    partial class PluginGui

    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl gbxLi24HartStatus;
        private CommonControls.TextBox txtPVStatus;
        private CommonControls.TextBox txtSV1Status;
        private CommonControls.TextBox txtSV2Status;
        private CommonControls.TextBox txtIStatus;
        private CommonControls.TextBox txtCompBlockCh1Status;
        private CommonControls.TextBox txtCompBlockCh2Status;
        private CommonControls.TextBox txtInputBlockCh1Status;
        private CommonControls.TextBox txtInputBlockCh2Status;
        private CommonControls.TextBox txtInputBlockCJCStatus;
        private CommonControls.TextBox txtCJCBlockCh1Status;
        private CommonControls.TextBox txtCJCBlockCh2Status;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageStatus;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBlockStatus;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAnalogOutput;
        private StatusCheckBoxList.StatusCheckBoxList listAnalogChannelSaturated;
        private StatusCheckBoxList.StatusCheckBoxList listAnalogChannelFixed;
        private StatusCheckBoxList.ExtendedStatusCheckBoxList listDeviceSpecificStatus;
        private DevExpress.XtraEditors.GroupControl groupControlOutputBlock;
        private DevExpress.XtraEditors.GroupControl groupControlCompensationBlock;
        private DevExpress.XtraEditors.GroupControl groupControlLinearisationBlock;
        private DevExpress.XtraEditors.GroupControl groupControlCJCompBlock;
        private DevExpress.XtraEditors.GroupControl groupControlInputBlock;
        private DevExpress.XtraEditors.LabelControl labelPVStatus;
        private DevExpress.XtraEditors.LabelControl labelIStatus;
        private DevExpress.XtraEditors.LabelControl labelSV1Status;
        private DevExpress.XtraEditors.LabelControl labelSV2Status;
        private DevExpress.XtraEditors.LabelControl labelCompBlockCh1Status;
        private DevExpress.XtraEditors.LabelControl labelCompBlockCh2Status;
        private DevExpress.XtraEditors.LabelControl labelInputBlockCh1Status;
        private DevExpress.XtraEditors.LabelControl labelInputBlockCh2Status;
        private DevExpress.XtraEditors.LabelControl labelInputBlockCJCStatus;
        private DevExpress.XtraEditors.LabelControl labelCJCBlockCh1Status;
        private DevExpress.XtraEditors.LabelControl labelCJCBlockCh2Status;
        private SimpleButton btnReadConfiguration;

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
            this.gbxLi24HartStatus = new DevExpress.XtraEditors.GroupControl();
            this.btnReadConfiguration = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageStatus = new DevExpress.XtraTab.XtraTabPage();
            this.listDeviceSpecificStatus = new StatusCheckBoxList.ExtendedStatusCheckBoxList();
            this.xtraTabPageBlockStatus = new DevExpress.XtraTab.XtraTabPage();
            this.groupControlCJCompBlock = new DevExpress.XtraEditors.GroupControl();
            this.labelCJCBlockCh2Status = new DevExpress.XtraEditors.LabelControl();
            this.labelCJCBlockCh1Status = new DevExpress.XtraEditors.LabelControl();
            this.txtCJCBlockCh1Status = new CommonControls.TextBox();
            this.txtCJCBlockCh2Status = new CommonControls.TextBox();
            this.groupControlInputBlock = new DevExpress.XtraEditors.GroupControl();
            this.labelInputBlockCJCStatus = new DevExpress.XtraEditors.LabelControl();
            this.labelInputBlockCh2Status = new DevExpress.XtraEditors.LabelControl();
            this.labelInputBlockCh1Status = new DevExpress.XtraEditors.LabelControl();
            this.txtInputBlockCh1Status = new CommonControls.TextBox();
            this.txtInputBlockCh2Status = new CommonControls.TextBox();
            this.txtInputBlockCJCStatus = new CommonControls.TextBox();
            this.groupControlCompensationBlock = new DevExpress.XtraEditors.GroupControl();
            this.labelCompBlockCh2Status = new DevExpress.XtraEditors.LabelControl();
            this.labelCompBlockCh1Status = new DevExpress.XtraEditors.LabelControl();
            this.txtCompBlockCh2Status = new CommonControls.TextBox();
            this.txtCompBlockCh1Status = new CommonControls.TextBox();
            this.groupControlLinearisationBlock = new DevExpress.XtraEditors.GroupControl();
            this.labelSV2Status = new DevExpress.XtraEditors.LabelControl();
            this.labelSV1Status = new DevExpress.XtraEditors.LabelControl();
            this.txtSV1Status = new CommonControls.TextBox();
            this.txtSV2Status = new CommonControls.TextBox();
            this.groupControlOutputBlock = new DevExpress.XtraEditors.GroupControl();
            this.labelIStatus = new DevExpress.XtraEditors.LabelControl();
            this.labelPVStatus = new DevExpress.XtraEditors.LabelControl();
            this.txtPVStatus = new CommonControls.TextBox();
            this.txtIStatus = new CommonControls.TextBox();
            this.xtraTabPageAnalogOutput = new DevExpress.XtraTab.XtraTabPage();
            this.listAnalogChannelSaturated = new StatusCheckBoxList.StatusCheckBoxList();
            this.listAnalogChannelFixed = new StatusCheckBoxList.StatusCheckBoxList();
            ((System.ComponentModel.ISupportInitialize)(this.gbxLi24HartStatus)).BeginInit();
            this.gbxLi24HartStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageStatus.SuspendLayout();
            this.xtraTabPageBlockStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCJCompBlock)).BeginInit();
            this.groupControlCJCompBlock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCJCBlockCh1Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCJCBlockCh2Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlInputBlock)).BeginInit();
            this.groupControlInputBlock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputBlockCh1Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputBlockCh2Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputBlockCJCStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCompensationBlock)).BeginInit();
            this.groupControlCompensationBlock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompBlockCh2Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompBlockCh1Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLinearisationBlock)).BeginInit();
            this.groupControlLinearisationBlock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSV1Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSV2Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOutputBlock)).BeginInit();
            this.groupControlOutputBlock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPVStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIStatus.Properties)).BeginInit();
            this.xtraTabPageAnalogOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxLi24HartStatus
            // 
            resources.ApplyResources(this.gbxLi24HartStatus, "gbxLi24HartStatus");
            this.gbxLi24HartStatus.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gbxLi24HartStatus.AppearanceCaption.Options.UseFont = true;
            this.gbxLi24HartStatus.Controls.Add(this.btnReadConfiguration);
            this.gbxLi24HartStatus.Controls.Add(this.xtraTabControl1);
            this.gbxLi24HartStatus.Name = "gbxLi24HartStatus";
            // 
            // btnReadConfiguration
            // 
            resources.ApplyResources(this.btnReadConfiguration, "btnReadConfiguration");
            this.btnReadConfiguration.Name = "btnReadConfiguration";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageStatus;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageStatus,
            this.xtraTabPageBlockStatus,
            this.xtraTabPageAnalogOutput});
            // 
            // xtraTabPageStatus
            // 
            resources.ApplyResources(this.xtraTabPageStatus, "xtraTabPageStatus");
            this.xtraTabPageStatus.Controls.Add(this.listDeviceSpecificStatus);
            this.xtraTabPageStatus.Name = "xtraTabPageStatus";
            // 
            // listDeviceSpecificStatus
            // 
            resources.ApplyResources(this.listDeviceSpecificStatus, "listDeviceSpecificStatus");
            this.listDeviceSpecificStatus.Name = "listDeviceSpecificStatus";
            // 
            // xtraTabPageBlockStatus
            // 
            resources.ApplyResources(this.xtraTabPageBlockStatus, "xtraTabPageBlockStatus");
            this.xtraTabPageBlockStatus.Controls.Add(this.groupControlCJCompBlock);
            this.xtraTabPageBlockStatus.Controls.Add(this.groupControlInputBlock);
            this.xtraTabPageBlockStatus.Controls.Add(this.groupControlCompensationBlock);
            this.xtraTabPageBlockStatus.Controls.Add(this.groupControlLinearisationBlock);
            this.xtraTabPageBlockStatus.Controls.Add(this.groupControlOutputBlock);
            this.xtraTabPageBlockStatus.Name = "xtraTabPageBlockStatus";
            // 
            // groupControlCJCompBlock
            // 
            resources.ApplyResources(this.groupControlCJCompBlock, "groupControlCJCompBlock");
            this.groupControlCJCompBlock.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControlCJCompBlock.AppearanceCaption.Options.UseFont = true;
            this.groupControlCJCompBlock.Controls.Add(this.labelCJCBlockCh2Status);
            this.groupControlCJCompBlock.Controls.Add(this.labelCJCBlockCh1Status);
            this.groupControlCJCompBlock.Controls.Add(this.txtCJCBlockCh1Status);
            this.groupControlCJCompBlock.Controls.Add(this.txtCJCBlockCh2Status);
            this.groupControlCJCompBlock.Name = "groupControlCJCompBlock";
            // 
            // labelCJCBlockCh2Status
            // 
            resources.ApplyResources(this.labelCJCBlockCh2Status, "labelCJCBlockCh2Status");
            this.labelCJCBlockCh2Status.Name = "labelCJCBlockCh2Status";
            // 
            // labelCJCBlockCh1Status
            // 
            resources.ApplyResources(this.labelCJCBlockCh1Status, "labelCJCBlockCh1Status");
            this.labelCJCBlockCh1Status.Name = "labelCJCBlockCh1Status";
            // 
            // txtCJCBlockCh1Status
            // 
            resources.ApplyResources(this.txtCJCBlockCh1Status, "txtCJCBlockCh1Status");
            this.txtCJCBlockCh1Status.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtCJCBlockCh1Status.IsNotValidColor = System.Drawing.Color.Red;
            this.txtCJCBlockCh1Status.Name = "txtCJCBlockCh1Status";
            this.txtCJCBlockCh1Status.Properties.AccessibleDescription = ((string)(resources.GetObject("txtCJCBlockCh1Status.Properties.AccessibleDescription")));
            this.txtCJCBlockCh1Status.Properties.AccessibleName = ((string)(resources.GetObject("txtCJCBlockCh1Status.Properties.AccessibleName")));
            this.txtCJCBlockCh1Status.Properties.AutoHeight = ((bool)(resources.GetObject("txtCJCBlockCh1Status.Properties.AutoHeight")));
            this.txtCJCBlockCh1Status.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCJCBlockCh1Status.Properties.Mask.AutoComplete")));
            this.txtCJCBlockCh1Status.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCJCBlockCh1Status.Properties.Mask.BeepOnError")));
            this.txtCJCBlockCh1Status.Properties.Mask.EditMask = resources.GetString("txtCJCBlockCh1Status.Properties.Mask.EditMask");
            this.txtCJCBlockCh1Status.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCJCBlockCh1Status.Properties.Mask.IgnoreMaskBlank")));
            this.txtCJCBlockCh1Status.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCJCBlockCh1Status.Properties.Mask.MaskType")));
            this.txtCJCBlockCh1Status.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCJCBlockCh1Status.Properties.Mask.PlaceHolder")));
            this.txtCJCBlockCh1Status.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCJCBlockCh1Status.Properties.Mask.SaveLiteral")));
            this.txtCJCBlockCh1Status.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCJCBlockCh1Status.Properties.Mask.ShowPlaceHolders")));
            this.txtCJCBlockCh1Status.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCJCBlockCh1Status.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCJCBlockCh1Status.Properties.NullValuePrompt = resources.GetString("txtCJCBlockCh1Status.Properties.NullValuePrompt");
            this.txtCJCBlockCh1Status.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtCJCBlockCh1Status.Properties.NullValuePromptShowForEmptyValue")));
            this.txtCJCBlockCh1Status.Properties.ReadOnly = true;
            this.txtCJCBlockCh1Status.ReadOnly = true;
            this.txtCJCBlockCh1Status.Tag = "CJCBlockCh1Status";
            // 
            // txtCJCBlockCh2Status
            // 
            resources.ApplyResources(this.txtCJCBlockCh2Status, "txtCJCBlockCh2Status");
            this.txtCJCBlockCh2Status.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtCJCBlockCh2Status.IsNotValidColor = System.Drawing.Color.Red;
            this.txtCJCBlockCh2Status.Name = "txtCJCBlockCh2Status";
            this.txtCJCBlockCh2Status.Properties.AccessibleDescription = ((string)(resources.GetObject("txtCJCBlockCh2Status.Properties.AccessibleDescription")));
            this.txtCJCBlockCh2Status.Properties.AccessibleName = ((string)(resources.GetObject("txtCJCBlockCh2Status.Properties.AccessibleName")));
            this.txtCJCBlockCh2Status.Properties.AutoHeight = ((bool)(resources.GetObject("txtCJCBlockCh2Status.Properties.AutoHeight")));
            this.txtCJCBlockCh2Status.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCJCBlockCh2Status.Properties.Mask.AutoComplete")));
            this.txtCJCBlockCh2Status.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCJCBlockCh2Status.Properties.Mask.BeepOnError")));
            this.txtCJCBlockCh2Status.Properties.Mask.EditMask = resources.GetString("txtCJCBlockCh2Status.Properties.Mask.EditMask");
            this.txtCJCBlockCh2Status.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCJCBlockCh2Status.Properties.Mask.IgnoreMaskBlank")));
            this.txtCJCBlockCh2Status.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCJCBlockCh2Status.Properties.Mask.MaskType")));
            this.txtCJCBlockCh2Status.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCJCBlockCh2Status.Properties.Mask.PlaceHolder")));
            this.txtCJCBlockCh2Status.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCJCBlockCh2Status.Properties.Mask.SaveLiteral")));
            this.txtCJCBlockCh2Status.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCJCBlockCh2Status.Properties.Mask.ShowPlaceHolders")));
            this.txtCJCBlockCh2Status.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCJCBlockCh2Status.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCJCBlockCh2Status.Properties.NullValuePrompt = resources.GetString("txtCJCBlockCh2Status.Properties.NullValuePrompt");
            this.txtCJCBlockCh2Status.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtCJCBlockCh2Status.Properties.NullValuePromptShowForEmptyValue")));
            this.txtCJCBlockCh2Status.Properties.ReadOnly = true;
            this.txtCJCBlockCh2Status.ReadOnly = true;
            this.txtCJCBlockCh2Status.Tag = "CJCBlockCh2Status";
            // 
            // groupControlInputBlock
            // 
            resources.ApplyResources(this.groupControlInputBlock, "groupControlInputBlock");
            this.groupControlInputBlock.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControlInputBlock.AppearanceCaption.Options.UseFont = true;
            this.groupControlInputBlock.Controls.Add(this.labelInputBlockCJCStatus);
            this.groupControlInputBlock.Controls.Add(this.labelInputBlockCh2Status);
            this.groupControlInputBlock.Controls.Add(this.labelInputBlockCh1Status);
            this.groupControlInputBlock.Controls.Add(this.txtInputBlockCh1Status);
            this.groupControlInputBlock.Controls.Add(this.txtInputBlockCh2Status);
            this.groupControlInputBlock.Controls.Add(this.txtInputBlockCJCStatus);
            this.groupControlInputBlock.Name = "groupControlInputBlock";
            // 
            // labelInputBlockCJCStatus
            // 
            resources.ApplyResources(this.labelInputBlockCJCStatus, "labelInputBlockCJCStatus");
            this.labelInputBlockCJCStatus.Name = "labelInputBlockCJCStatus";
            // 
            // labelInputBlockCh2Status
            // 
            resources.ApplyResources(this.labelInputBlockCh2Status, "labelInputBlockCh2Status");
            this.labelInputBlockCh2Status.Name = "labelInputBlockCh2Status";
            // 
            // labelInputBlockCh1Status
            // 
            resources.ApplyResources(this.labelInputBlockCh1Status, "labelInputBlockCh1Status");
            this.labelInputBlockCh1Status.Name = "labelInputBlockCh1Status";
            // 
            // txtInputBlockCh1Status
            // 
            resources.ApplyResources(this.txtInputBlockCh1Status, "txtInputBlockCh1Status");
            this.txtInputBlockCh1Status.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtInputBlockCh1Status.IsNotValidColor = System.Drawing.Color.Red;
            this.txtInputBlockCh1Status.Name = "txtInputBlockCh1Status";
            this.txtInputBlockCh1Status.Properties.AccessibleDescription = ((string)(resources.GetObject("txtInputBlockCh1Status.Properties.AccessibleDescription")));
            this.txtInputBlockCh1Status.Properties.AccessibleName = ((string)(resources.GetObject("txtInputBlockCh1Status.Properties.AccessibleName")));
            this.txtInputBlockCh1Status.Properties.AutoHeight = ((bool)(resources.GetObject("txtInputBlockCh1Status.Properties.AutoHeight")));
            this.txtInputBlockCh1Status.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtInputBlockCh1Status.Properties.Mask.AutoComplete")));
            this.txtInputBlockCh1Status.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtInputBlockCh1Status.Properties.Mask.BeepOnError")));
            this.txtInputBlockCh1Status.Properties.Mask.EditMask = resources.GetString("txtInputBlockCh1Status.Properties.Mask.EditMask");
            this.txtInputBlockCh1Status.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtInputBlockCh1Status.Properties.Mask.IgnoreMaskBlank")));
            this.txtInputBlockCh1Status.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtInputBlockCh1Status.Properties.Mask.MaskType")));
            this.txtInputBlockCh1Status.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtInputBlockCh1Status.Properties.Mask.PlaceHolder")));
            this.txtInputBlockCh1Status.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtInputBlockCh1Status.Properties.Mask.SaveLiteral")));
            this.txtInputBlockCh1Status.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtInputBlockCh1Status.Properties.Mask.ShowPlaceHolders")));
            this.txtInputBlockCh1Status.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtInputBlockCh1Status.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtInputBlockCh1Status.Properties.NullValuePrompt = resources.GetString("txtInputBlockCh1Status.Properties.NullValuePrompt");
            this.txtInputBlockCh1Status.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtInputBlockCh1Status.Properties.NullValuePromptShowForEmptyValue")));
            this.txtInputBlockCh1Status.Properties.ReadOnly = true;
            this.txtInputBlockCh1Status.ReadOnly = true;
            this.txtInputBlockCh1Status.Tag = "InputBlockCh1Status";
            // 
            // txtInputBlockCh2Status
            // 
            resources.ApplyResources(this.txtInputBlockCh2Status, "txtInputBlockCh2Status");
            this.txtInputBlockCh2Status.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtInputBlockCh2Status.IsNotValidColor = System.Drawing.Color.Red;
            this.txtInputBlockCh2Status.Name = "txtInputBlockCh2Status";
            this.txtInputBlockCh2Status.Properties.AccessibleDescription = ((string)(resources.GetObject("txtInputBlockCh2Status.Properties.AccessibleDescription")));
            this.txtInputBlockCh2Status.Properties.AccessibleName = ((string)(resources.GetObject("txtInputBlockCh2Status.Properties.AccessibleName")));
            this.txtInputBlockCh2Status.Properties.AutoHeight = ((bool)(resources.GetObject("txtInputBlockCh2Status.Properties.AutoHeight")));
            this.txtInputBlockCh2Status.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtInputBlockCh2Status.Properties.Mask.AutoComplete")));
            this.txtInputBlockCh2Status.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtInputBlockCh2Status.Properties.Mask.BeepOnError")));
            this.txtInputBlockCh2Status.Properties.Mask.EditMask = resources.GetString("txtInputBlockCh2Status.Properties.Mask.EditMask");
            this.txtInputBlockCh2Status.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtInputBlockCh2Status.Properties.Mask.IgnoreMaskBlank")));
            this.txtInputBlockCh2Status.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtInputBlockCh2Status.Properties.Mask.MaskType")));
            this.txtInputBlockCh2Status.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtInputBlockCh2Status.Properties.Mask.PlaceHolder")));
            this.txtInputBlockCh2Status.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtInputBlockCh2Status.Properties.Mask.SaveLiteral")));
            this.txtInputBlockCh2Status.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtInputBlockCh2Status.Properties.Mask.ShowPlaceHolders")));
            this.txtInputBlockCh2Status.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtInputBlockCh2Status.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtInputBlockCh2Status.Properties.NullValuePrompt = resources.GetString("txtInputBlockCh2Status.Properties.NullValuePrompt");
            this.txtInputBlockCh2Status.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtInputBlockCh2Status.Properties.NullValuePromptShowForEmptyValue")));
            this.txtInputBlockCh2Status.Properties.ReadOnly = true;
            this.txtInputBlockCh2Status.ReadOnly = true;
            this.txtInputBlockCh2Status.Tag = "InputBlockCh2Status";
            // 
            // txtInputBlockCJCStatus
            // 
            resources.ApplyResources(this.txtInputBlockCJCStatus, "txtInputBlockCJCStatus");
            this.txtInputBlockCJCStatus.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtInputBlockCJCStatus.IsNotValidColor = System.Drawing.Color.Red;
            this.txtInputBlockCJCStatus.Name = "txtInputBlockCJCStatus";
            this.txtInputBlockCJCStatus.Properties.AccessibleDescription = ((string)(resources.GetObject("txtInputBlockCJCStatus.Properties.AccessibleDescription")));
            this.txtInputBlockCJCStatus.Properties.AccessibleName = ((string)(resources.GetObject("txtInputBlockCJCStatus.Properties.AccessibleName")));
            this.txtInputBlockCJCStatus.Properties.AutoHeight = ((bool)(resources.GetObject("txtInputBlockCJCStatus.Properties.AutoHeight")));
            this.txtInputBlockCJCStatus.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtInputBlockCJCStatus.Properties.Mask.AutoComplete")));
            this.txtInputBlockCJCStatus.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtInputBlockCJCStatus.Properties.Mask.BeepOnError")));
            this.txtInputBlockCJCStatus.Properties.Mask.EditMask = resources.GetString("txtInputBlockCJCStatus.Properties.Mask.EditMask");
            this.txtInputBlockCJCStatus.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtInputBlockCJCStatus.Properties.Mask.IgnoreMaskBlank")));
            this.txtInputBlockCJCStatus.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtInputBlockCJCStatus.Properties.Mask.MaskType")));
            this.txtInputBlockCJCStatus.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtInputBlockCJCStatus.Properties.Mask.PlaceHolder")));
            this.txtInputBlockCJCStatus.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtInputBlockCJCStatus.Properties.Mask.SaveLiteral")));
            this.txtInputBlockCJCStatus.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtInputBlockCJCStatus.Properties.Mask.ShowPlaceHolders")));
            this.txtInputBlockCJCStatus.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtInputBlockCJCStatus.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtInputBlockCJCStatus.Properties.NullValuePrompt = resources.GetString("txtInputBlockCJCStatus.Properties.NullValuePrompt");
            this.txtInputBlockCJCStatus.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtInputBlockCJCStatus.Properties.NullValuePromptShowForEmptyValue")));
            this.txtInputBlockCJCStatus.Properties.ReadOnly = true;
            this.txtInputBlockCJCStatus.ReadOnly = true;
            this.txtInputBlockCJCStatus.Tag = "InputBlockCJCStatus";
            // 
            // groupControlCompensationBlock
            // 
            resources.ApplyResources(this.groupControlCompensationBlock, "groupControlCompensationBlock");
            this.groupControlCompensationBlock.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControlCompensationBlock.AppearanceCaption.Options.UseFont = true;
            this.groupControlCompensationBlock.Controls.Add(this.labelCompBlockCh2Status);
            this.groupControlCompensationBlock.Controls.Add(this.labelCompBlockCh1Status);
            this.groupControlCompensationBlock.Controls.Add(this.txtCompBlockCh2Status);
            this.groupControlCompensationBlock.Controls.Add(this.txtCompBlockCh1Status);
            this.groupControlCompensationBlock.Name = "groupControlCompensationBlock";
            // 
            // labelCompBlockCh2Status
            // 
            resources.ApplyResources(this.labelCompBlockCh2Status, "labelCompBlockCh2Status");
            this.labelCompBlockCh2Status.Name = "labelCompBlockCh2Status";
            // 
            // labelCompBlockCh1Status
            // 
            resources.ApplyResources(this.labelCompBlockCh1Status, "labelCompBlockCh1Status");
            this.labelCompBlockCh1Status.Name = "labelCompBlockCh1Status";
            // 
            // txtCompBlockCh2Status
            // 
            resources.ApplyResources(this.txtCompBlockCh2Status, "txtCompBlockCh2Status");
            this.txtCompBlockCh2Status.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtCompBlockCh2Status.IsNotValidColor = System.Drawing.Color.Red;
            this.txtCompBlockCh2Status.Name = "txtCompBlockCh2Status";
            this.txtCompBlockCh2Status.Properties.AccessibleDescription = ((string)(resources.GetObject("txtCompBlockCh2Status.Properties.AccessibleDescription")));
            this.txtCompBlockCh2Status.Properties.AccessibleName = ((string)(resources.GetObject("txtCompBlockCh2Status.Properties.AccessibleName")));
            this.txtCompBlockCh2Status.Properties.AutoHeight = ((bool)(resources.GetObject("txtCompBlockCh2Status.Properties.AutoHeight")));
            this.txtCompBlockCh2Status.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCompBlockCh2Status.Properties.Mask.AutoComplete")));
            this.txtCompBlockCh2Status.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCompBlockCh2Status.Properties.Mask.BeepOnError")));
            this.txtCompBlockCh2Status.Properties.Mask.EditMask = resources.GetString("txtCompBlockCh2Status.Properties.Mask.EditMask");
            this.txtCompBlockCh2Status.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCompBlockCh2Status.Properties.Mask.IgnoreMaskBlank")));
            this.txtCompBlockCh2Status.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCompBlockCh2Status.Properties.Mask.MaskType")));
            this.txtCompBlockCh2Status.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCompBlockCh2Status.Properties.Mask.PlaceHolder")));
            this.txtCompBlockCh2Status.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCompBlockCh2Status.Properties.Mask.SaveLiteral")));
            this.txtCompBlockCh2Status.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCompBlockCh2Status.Properties.Mask.ShowPlaceHolders")));
            this.txtCompBlockCh2Status.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCompBlockCh2Status.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCompBlockCh2Status.Properties.NullValuePrompt = resources.GetString("txtCompBlockCh2Status.Properties.NullValuePrompt");
            this.txtCompBlockCh2Status.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtCompBlockCh2Status.Properties.NullValuePromptShowForEmptyValue")));
            this.txtCompBlockCh2Status.Properties.ReadOnly = true;
            this.txtCompBlockCh2Status.ReadOnly = true;
            this.txtCompBlockCh2Status.Tag = "CompBlockCh2Status";
            // 
            // txtCompBlockCh1Status
            // 
            resources.ApplyResources(this.txtCompBlockCh1Status, "txtCompBlockCh1Status");
            this.txtCompBlockCh1Status.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtCompBlockCh1Status.IsNotValidColor = System.Drawing.Color.Red;
            this.txtCompBlockCh1Status.Name = "txtCompBlockCh1Status";
            this.txtCompBlockCh1Status.Properties.AccessibleDescription = ((string)(resources.GetObject("txtCompBlockCh1Status.Properties.AccessibleDescription")));
            this.txtCompBlockCh1Status.Properties.AccessibleName = ((string)(resources.GetObject("txtCompBlockCh1Status.Properties.AccessibleName")));
            this.txtCompBlockCh1Status.Properties.AutoHeight = ((bool)(resources.GetObject("txtCompBlockCh1Status.Properties.AutoHeight")));
            this.txtCompBlockCh1Status.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCompBlockCh1Status.Properties.Mask.AutoComplete")));
            this.txtCompBlockCh1Status.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCompBlockCh1Status.Properties.Mask.BeepOnError")));
            this.txtCompBlockCh1Status.Properties.Mask.EditMask = resources.GetString("txtCompBlockCh1Status.Properties.Mask.EditMask");
            this.txtCompBlockCh1Status.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCompBlockCh1Status.Properties.Mask.IgnoreMaskBlank")));
            this.txtCompBlockCh1Status.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCompBlockCh1Status.Properties.Mask.MaskType")));
            this.txtCompBlockCh1Status.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCompBlockCh1Status.Properties.Mask.PlaceHolder")));
            this.txtCompBlockCh1Status.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCompBlockCh1Status.Properties.Mask.SaveLiteral")));
            this.txtCompBlockCh1Status.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCompBlockCh1Status.Properties.Mask.ShowPlaceHolders")));
            this.txtCompBlockCh1Status.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCompBlockCh1Status.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCompBlockCh1Status.Properties.NullValuePrompt = resources.GetString("txtCompBlockCh1Status.Properties.NullValuePrompt");
            this.txtCompBlockCh1Status.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtCompBlockCh1Status.Properties.NullValuePromptShowForEmptyValue")));
            this.txtCompBlockCh1Status.Properties.ReadOnly = true;
            this.txtCompBlockCh1Status.ReadOnly = true;
            this.txtCompBlockCh1Status.Tag = "CompBlockCh1Status";
            // 
            // groupControlLinearisationBlock
            // 
            resources.ApplyResources(this.groupControlLinearisationBlock, "groupControlLinearisationBlock");
            this.groupControlLinearisationBlock.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControlLinearisationBlock.AppearanceCaption.Options.UseFont = true;
            this.groupControlLinearisationBlock.Controls.Add(this.labelSV2Status);
            this.groupControlLinearisationBlock.Controls.Add(this.labelSV1Status);
            this.groupControlLinearisationBlock.Controls.Add(this.txtSV1Status);
            this.groupControlLinearisationBlock.Controls.Add(this.txtSV2Status);
            this.groupControlLinearisationBlock.Name = "groupControlLinearisationBlock";
            // 
            // labelSV2Status
            // 
            resources.ApplyResources(this.labelSV2Status, "labelSV2Status");
            this.labelSV2Status.Name = "labelSV2Status";
            // 
            // labelSV1Status
            // 
            resources.ApplyResources(this.labelSV1Status, "labelSV1Status");
            this.labelSV1Status.Name = "labelSV1Status";
            // 
            // txtSV1Status
            // 
            resources.ApplyResources(this.txtSV1Status, "txtSV1Status");
            this.txtSV1Status.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtSV1Status.IsNotValidColor = System.Drawing.Color.Red;
            this.txtSV1Status.Name = "txtSV1Status";
            this.txtSV1Status.Properties.AccessibleDescription = ((string)(resources.GetObject("txtSV1Status.Properties.AccessibleDescription")));
            this.txtSV1Status.Properties.AccessibleName = ((string)(resources.GetObject("txtSV1Status.Properties.AccessibleName")));
            this.txtSV1Status.Properties.AutoHeight = ((bool)(resources.GetObject("txtSV1Status.Properties.AutoHeight")));
            this.txtSV1Status.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtSV1Status.Properties.Mask.AutoComplete")));
            this.txtSV1Status.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtSV1Status.Properties.Mask.BeepOnError")));
            this.txtSV1Status.Properties.Mask.EditMask = resources.GetString("txtSV1Status.Properties.Mask.EditMask");
            this.txtSV1Status.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSV1Status.Properties.Mask.IgnoreMaskBlank")));
            this.txtSV1Status.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSV1Status.Properties.Mask.MaskType")));
            this.txtSV1Status.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtSV1Status.Properties.Mask.PlaceHolder")));
            this.txtSV1Status.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSV1Status.Properties.Mask.SaveLiteral")));
            this.txtSV1Status.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSV1Status.Properties.Mask.ShowPlaceHolders")));
            this.txtSV1Status.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtSV1Status.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtSV1Status.Properties.NullValuePrompt = resources.GetString("txtSV1Status.Properties.NullValuePrompt");
            this.txtSV1Status.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtSV1Status.Properties.NullValuePromptShowForEmptyValue")));
            this.txtSV1Status.Properties.ReadOnly = true;
            this.txtSV1Status.ReadOnly = true;
            this.txtSV1Status.Tag = "SV1Status";
            // 
            // txtSV2Status
            // 
            resources.ApplyResources(this.txtSV2Status, "txtSV2Status");
            this.txtSV2Status.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtSV2Status.IsNotValidColor = System.Drawing.Color.Red;
            this.txtSV2Status.Name = "txtSV2Status";
            this.txtSV2Status.Properties.AccessibleDescription = ((string)(resources.GetObject("txtSV2Status.Properties.AccessibleDescription")));
            this.txtSV2Status.Properties.AccessibleName = ((string)(resources.GetObject("txtSV2Status.Properties.AccessibleName")));
            this.txtSV2Status.Properties.AutoHeight = ((bool)(resources.GetObject("txtSV2Status.Properties.AutoHeight")));
            this.txtSV2Status.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtSV2Status.Properties.Mask.AutoComplete")));
            this.txtSV2Status.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtSV2Status.Properties.Mask.BeepOnError")));
            this.txtSV2Status.Properties.Mask.EditMask = resources.GetString("txtSV2Status.Properties.Mask.EditMask");
            this.txtSV2Status.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSV2Status.Properties.Mask.IgnoreMaskBlank")));
            this.txtSV2Status.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSV2Status.Properties.Mask.MaskType")));
            this.txtSV2Status.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtSV2Status.Properties.Mask.PlaceHolder")));
            this.txtSV2Status.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSV2Status.Properties.Mask.SaveLiteral")));
            this.txtSV2Status.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSV2Status.Properties.Mask.ShowPlaceHolders")));
            this.txtSV2Status.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtSV2Status.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtSV2Status.Properties.NullValuePrompt = resources.GetString("txtSV2Status.Properties.NullValuePrompt");
            this.txtSV2Status.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtSV2Status.Properties.NullValuePromptShowForEmptyValue")));
            this.txtSV2Status.Properties.ReadOnly = true;
            this.txtSV2Status.ReadOnly = true;
            this.txtSV2Status.Tag = "SV2Status";
            // 
            // groupControlOutputBlock
            // 
            resources.ApplyResources(this.groupControlOutputBlock, "groupControlOutputBlock");
            this.groupControlOutputBlock.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControlOutputBlock.AppearanceCaption.Options.UseFont = true;
            this.groupControlOutputBlock.Controls.Add(this.labelIStatus);
            this.groupControlOutputBlock.Controls.Add(this.labelPVStatus);
            this.groupControlOutputBlock.Controls.Add(this.txtPVStatus);
            this.groupControlOutputBlock.Controls.Add(this.txtIStatus);
            this.groupControlOutputBlock.Name = "groupControlOutputBlock";
            // 
            // labelIStatus
            // 
            resources.ApplyResources(this.labelIStatus, "labelIStatus");
            this.labelIStatus.Name = "labelIStatus";
            // 
            // labelPVStatus
            // 
            resources.ApplyResources(this.labelPVStatus, "labelPVStatus");
            this.labelPVStatus.Name = "labelPVStatus";
            // 
            // txtPVStatus
            // 
            resources.ApplyResources(this.txtPVStatus, "txtPVStatus");
            this.txtPVStatus.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtPVStatus.IsNotValidColor = System.Drawing.Color.Red;
            this.txtPVStatus.Name = "txtPVStatus";
            this.txtPVStatus.Properties.AccessibleDescription = ((string)(resources.GetObject("txtPVStatus.Properties.AccessibleDescription")));
            this.txtPVStatus.Properties.AccessibleName = ((string)(resources.GetObject("txtPVStatus.Properties.AccessibleName")));
            this.txtPVStatus.Properties.AutoHeight = ((bool)(resources.GetObject("txtPVStatus.Properties.AutoHeight")));
            this.txtPVStatus.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPVStatus.Properties.Mask.AutoComplete")));
            this.txtPVStatus.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPVStatus.Properties.Mask.BeepOnError")));
            this.txtPVStatus.Properties.Mask.EditMask = resources.GetString("txtPVStatus.Properties.Mask.EditMask");
            this.txtPVStatus.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPVStatus.Properties.Mask.IgnoreMaskBlank")));
            this.txtPVStatus.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPVStatus.Properties.Mask.MaskType")));
            this.txtPVStatus.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPVStatus.Properties.Mask.PlaceHolder")));
            this.txtPVStatus.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPVStatus.Properties.Mask.SaveLiteral")));
            this.txtPVStatus.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPVStatus.Properties.Mask.ShowPlaceHolders")));
            this.txtPVStatus.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPVStatus.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPVStatus.Properties.NullValuePrompt = resources.GetString("txtPVStatus.Properties.NullValuePrompt");
            this.txtPVStatus.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtPVStatus.Properties.NullValuePromptShowForEmptyValue")));
            this.txtPVStatus.Properties.ReadOnly = true;
            this.txtPVStatus.ReadOnly = true;
            this.txtPVStatus.Tag = "PVStatus";
            // 
            // txtIStatus
            // 
            resources.ApplyResources(this.txtIStatus, "txtIStatus");
            this.txtIStatus.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtIStatus.IsNotValidColor = System.Drawing.Color.Red;
            this.txtIStatus.Name = "txtIStatus";
            this.txtIStatus.Properties.AccessibleDescription = ((string)(resources.GetObject("txtIStatus.Properties.AccessibleDescription")));
            this.txtIStatus.Properties.AccessibleName = ((string)(resources.GetObject("txtIStatus.Properties.AccessibleName")));
            this.txtIStatus.Properties.AutoHeight = ((bool)(resources.GetObject("txtIStatus.Properties.AutoHeight")));
            this.txtIStatus.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtIStatus.Properties.Mask.AutoComplete")));
            this.txtIStatus.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtIStatus.Properties.Mask.BeepOnError")));
            this.txtIStatus.Properties.Mask.EditMask = resources.GetString("txtIStatus.Properties.Mask.EditMask");
            this.txtIStatus.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtIStatus.Properties.Mask.IgnoreMaskBlank")));
            this.txtIStatus.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtIStatus.Properties.Mask.MaskType")));
            this.txtIStatus.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtIStatus.Properties.Mask.PlaceHolder")));
            this.txtIStatus.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtIStatus.Properties.Mask.SaveLiteral")));
            this.txtIStatus.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtIStatus.Properties.Mask.ShowPlaceHolders")));
            this.txtIStatus.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtIStatus.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtIStatus.Properties.NullValuePrompt = resources.GetString("txtIStatus.Properties.NullValuePrompt");
            this.txtIStatus.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtIStatus.Properties.NullValuePromptShowForEmptyValue")));
            this.txtIStatus.Properties.ReadOnly = true;
            this.txtIStatus.ReadOnly = true;
            this.txtIStatus.Tag = "IStatus";
            // 
            // xtraTabPageAnalogOutput
            // 
            resources.ApplyResources(this.xtraTabPageAnalogOutput, "xtraTabPageAnalogOutput");
            this.xtraTabPageAnalogOutput.Controls.Add(this.listAnalogChannelSaturated);
            this.xtraTabPageAnalogOutput.Controls.Add(this.listAnalogChannelFixed);
            this.xtraTabPageAnalogOutput.Name = "xtraTabPageAnalogOutput";
            // 
            // listAnalogChannelSaturated
            // 
            resources.ApplyResources(this.listAnalogChannelSaturated, "listAnalogChannelSaturated");
            this.listAnalogChannelSaturated.Name = "listAnalogChannelSaturated";
            this.listAnalogChannelSaturated.Status = ((uint)(0u));
            // 
            // listAnalogChannelFixed
            // 
            resources.ApplyResources(this.listAnalogChannelFixed, "listAnalogChannelFixed");
            this.listAnalogChannelFixed.Name = "listAnalogChannelFixed";
            this.listAnalogChannelFixed.Status = ((uint)(0u));
            // 
            // PluginGui
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxLi24HartStatus);
            this.MinimumSize = new System.Drawing.Size(620, 600);
            this.Name = "PluginGui";
            ((System.ComponentModel.ISupportInitialize)(this.gbxLi24HartStatus)).EndInit();
            this.gbxLi24HartStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageStatus.ResumeLayout(false);
            this.xtraTabPageBlockStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCJCompBlock)).EndInit();
            this.groupControlCJCompBlock.ResumeLayout(false);
            this.groupControlCJCompBlock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCJCBlockCh1Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCJCBlockCh2Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlInputBlock)).EndInit();
            this.groupControlInputBlock.ResumeLayout(false);
            this.groupControlInputBlock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputBlockCh1Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputBlockCh2Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputBlockCJCStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCompensationBlock)).EndInit();
            this.groupControlCompensationBlock.ResumeLayout(false);
            this.groupControlCompensationBlock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompBlockCh2Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompBlockCh1Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLinearisationBlock)).EndInit();
            this.groupControlLinearisationBlock.ResumeLayout(false);
            this.groupControlLinearisationBlock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSV1Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSV2Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOutputBlock)).EndInit();
            this.groupControlOutputBlock.ResumeLayout(false);
            this.groupControlOutputBlock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPVStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIStatus.Properties)).EndInit();
            this.xtraTabPageAnalogOutput.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
