namespace Mpc1ExtendedStatusPlugin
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
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.listAnalogChannelFixed = new StatusCheckBoxList.StatusCheckBoxList();
            this.listAnalogChannelSaturated = new StatusCheckBoxList.StatusCheckBoxList();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.listDeviceSpecificStatus = new StatusCheckBoxList.StatusCheckBoxList();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lblCounter = new DevExpress.XtraEditors.LabelControl();
            this.tbxNoOfChanges = new DevExpress.XtraEditors.TextEdit();
            this.tabPageOperationalModes = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtOperateMode1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtOperateMode2 = new DevExpress.XtraEditors.TextEdit();
            this.btnReadConfiguration = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNoOfChanges.Properties)).BeginInit();
            this.tabPageOperationalModes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOperateMode1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOperateMode2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPage1;
            this.tabControl.Size = new System.Drawing.Size(640, 500);
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1,
            this.tabPage2,
            this.tabPageOperationalModes});
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listAnalogChannelFixed);
            this.tabPage1.Controls.Add(this.listAnalogChannelSaturated);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Analog outputs";
            // 
            // listAnalogChannelFixed
            // 
            this.listAnalogChannelFixed.Location = new System.Drawing.Point(8, 8);
            this.listAnalogChannelFixed.Name = "listAnalogChannelFixed";
            this.listAnalogChannelFixed.Size = new System.Drawing.Size(300, 450);
            this.listAnalogChannelFixed.Status = ((uint)(0u));
            // 
            // listAnalogChannelSaturated
            // 
            this.listAnalogChannelSaturated.Location = new System.Drawing.Point(316, 8);
            this.listAnalogChannelSaturated.Name = "listAnalogChannelSaturated";
            this.listAnalogChannelSaturated.Size = new System.Drawing.Size(300, 450);
            this.listAnalogChannelSaturated.Status = ((uint)(0u));
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.listDeviceSpecificStatus);
            this.tabPage2.Controls.Add(this.groupControl1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Device status";
            // 
            // listDeviceSpecificStatus
            // 
            this.listDeviceSpecificStatus.Location = new System.Drawing.Point(8, 8);
            this.listDeviceSpecificStatus.Name = "listDeviceSpecificStatus";
            this.listDeviceSpecificStatus.Size = new System.Drawing.Size(420, 380);
            this.listDeviceSpecificStatus.Status = ((uint)(0u));
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lblCounter);
            this.groupControl1.Controls.Add(this.tbxNoOfChanges);
            this.groupControl1.Location = new System.Drawing.Point(8, 396);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(420, 60);
            this.groupControl1.Text = "Configuration changes";
            // 
            // lblCounter
            // 
            this.lblCounter.Location = new System.Drawing.Point(8, 31);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(200, 14);
            this.lblCounter.Text = "Configuration changes counter";
            // 
            // tbxNoOfChanges
            // 
            this.tbxNoOfChanges.Location = new System.Drawing.Point(216, 28);
            this.tbxNoOfChanges.Name = "tbxNoOfChanges";
            this.tbxNoOfChanges.Properties.ReadOnly = true;
            this.tbxNoOfChanges.Size = new System.Drawing.Size(150, 20);
            // 
            // tabPageOperationalModes
            // 
            this.tabPageOperationalModes.Controls.Add(this.labelControl1);
            this.tabPageOperationalModes.Controls.Add(this.txtOperateMode1);
            this.tabPageOperationalModes.Controls.Add(this.labelControl2);
            this.tabPageOperationalModes.Controls.Add(this.txtOperateMode2);
            this.tabPageOperationalModes.Name = "tabPageOperationalModes";
            this.tabPageOperationalModes.Text = "Operational modes";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(140, 14);
            this.labelControl1.Text = "Operate mode 1";
            // 
            // txtOperateMode1
            // 
            this.txtOperateMode1.Location = new System.Drawing.Point(160, 8);
            this.txtOperateMode1.Name = "txtOperateMode1";
            this.txtOperateMode1.Properties.ReadOnly = true;
            this.txtOperateMode1.Size = new System.Drawing.Size(250, 20);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 40);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(140, 14);
            this.labelControl2.Text = "Operate mode 2";
            // 
            // txtOperateMode2
            // 
            this.txtOperateMode2.Location = new System.Drawing.Point(160, 36);
            this.txtOperateMode2.Name = "txtOperateMode2";
            this.txtOperateMode2.Properties.ReadOnly = true;
            this.txtOperateMode2.Size = new System.Drawing.Size(250, 20);
            // 
            // btnReadConfiguration
            // 
            this.btnReadConfiguration.Location = new System.Drawing.Point(3, 510);
            this.btnReadConfiguration.Name = "btnReadConfiguration";
            this.btnReadConfiguration.Size = new System.Drawing.Size(100, 23);
            this.btnReadConfiguration.Text = "Read";
            // 
            // PluginGui
            // 
            this.Controls.Add(this.btnReadConfiguration);
            this.Controls.Add(this.tabControl);
            this.MinimumSize = new System.Drawing.Size(650, 570);
            this.Name = "PluginGui";
            this.Size = new System.Drawing.Size(650, 570);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNoOfChanges.Properties)).EndInit();
            this.tabPageOperationalModes.ResumeLayout(false);
            this.tabPageOperationalModes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOperateMode1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOperateMode2.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private StatusCheckBoxList.StatusCheckBoxList listAnalogChannelFixed;
        private StatusCheckBoxList.StatusCheckBoxList listAnalogChannelSaturated;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private StatusCheckBoxList.StatusCheckBoxList listDeviceSpecificStatus;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl lblCounter;
        private DevExpress.XtraEditors.TextEdit tbxNoOfChanges;
        private DevExpress.XtraTab.XtraTabPage tabPageOperationalModes;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtOperateMode1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtOperateMode2;
        private DevExpress.XtraEditors.SimpleButton btnReadConfiguration;
    }
}
