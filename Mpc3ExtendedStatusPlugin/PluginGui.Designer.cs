using System.Drawing;
using System.Windows.Forms;
using Mpc3ExtendedStatusPlugin.Resources;
using PluginGuiInterface;

namespace Mpc3ExtendedStatusPlugin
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
            this.tabPageOperationalModes = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtOperateMode1 = new CommonControls.TextBox();
            this.txtOperateMode2 = new CommonControls.TextBox();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tbxNoOfChanges = new DevExpress.XtraEditors.TextEdit();
            this.lblCounter = new DevExpress.XtraEditors.LabelControl();
            this.listDeviceSpecificStatus = new StatusCheckBoxList.StatusCheckBoxList();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.listAnalogChannelSaturated = new StatusCheckBoxList.StatusCheckBoxList();
            this.listAnalogChannelFixed = new StatusCheckBoxList.StatusCheckBoxList();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.btnReadConfiguration = new DevExpress.XtraEditors.SimpleButton();
            this.tabPageOperationalModes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOperateMode1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOperateMode2.Properties)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNoOfChanges.Properties)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageOperationalModes
            // 
            this.tabPageOperationalModes.Controls.Add(this.labelControl2);
            this.tabPageOperationalModes.Controls.Add(this.labelControl1);
            this.tabPageOperationalModes.Controls.Add(this.txtOperateMode1);
            this.tabPageOperationalModes.Controls.Add(this.txtOperateMode2);
            this.tabPageOperationalModes.Name = "tabPageOperationalModes";
            resources.ApplyResources(this.tabPageOperationalModes, "tabPageOperationalModes");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtOperateMode1
            // 
            this.txtOperateMode1.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtOperateMode1.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtOperateMode1, "txtOperateMode1");
            this.txtOperateMode1.Name = "txtOperateMode1";
            this.txtOperateMode1.Properties.ReadOnly = true;
            this.txtOperateMode1.ReadOnly = true;
            // 
            // txtOperateMode2
            // 
            this.txtOperateMode2.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtOperateMode2.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtOperateMode2, "txtOperateMode2");
            this.txtOperateMode2.Name = "txtOperateMode2";
            this.txtOperateMode2.Properties.ReadOnly = true;
            this.txtOperateMode2.ReadOnly = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupControl1);
            this.tabPage2.Controls.Add(this.listDeviceSpecificStatus);
            this.tabPage2.Name = "tabPage2";
            resources.ApplyResources(this.tabPage2, "tabPage2");
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.tbxNoOfChanges);
            this.groupControl1.Controls.Add(this.lblCounter);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // tbxNoOfChanges
            // 
            resources.ApplyResources(this.tbxNoOfChanges, "tbxNoOfChanges");
            this.tbxNoOfChanges.Name = "tbxNoOfChanges";
            this.tbxNoOfChanges.Properties.ReadOnly = true;
            // 
            // lblCounter
            // 
            resources.ApplyResources(this.lblCounter, "lblCounter");
            this.lblCounter.Name = "lblCounter";
            // 
            // listDeviceSpecificStatus
            // 
            resources.ApplyResources(this.listDeviceSpecificStatus, "listDeviceSpecificStatus");
            this.listDeviceSpecificStatus.Name = "listDeviceSpecificStatus";
            this.listDeviceSpecificStatus.Status = ((uint)(0u));
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listAnalogChannelSaturated);
            this.tabPage1.Controls.Add(this.listAnalogChannelFixed);
            this.tabPage1.Name = "tabPage1";
            resources.ApplyResources(this.tabPage1, "tabPage1");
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
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPage1;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1,
            this.tabPage2,
            this.tabPageOperationalModes});
            // 
            // btnReadConfiguration
            // 
            resources.ApplyResources(this.btnReadConfiguration, "btnReadConfiguration");
            this.btnReadConfiguration.Name = "btnReadConfiguration";
            // 
            // PluginGui
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnReadConfiguration);
            this.Controls.Add(this.tabControl);
            this.MinimumSize = new System.Drawing.Size(650, 570);
            this.Name = "PluginGui";
            this.tabPageOperationalModes.ResumeLayout(false);
            this.tabPageOperationalModes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOperateMode1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOperateMode2.Properties)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNoOfChanges.Properties)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion

		private DevExpress.XtraTab.XtraTabPage tabPageOperationalModes;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private CommonControls.TextBox txtOperateMode1;
		private CommonControls.TextBox txtOperateMode2;
		private DevExpress.XtraTab.XtraTabPage tabPage2;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.TextEdit tbxNoOfChanges;
		private DevExpress.XtraEditors.LabelControl lblCounter;
		private StatusCheckBoxList.StatusCheckBoxList listDeviceSpecificStatus;
		private DevExpress.XtraTab.XtraTabPage tabPage1;
		private StatusCheckBoxList.StatusCheckBoxList listAnalogChannelSaturated;
		private StatusCheckBoxList.StatusCheckBoxList listAnalogChannelFixed;
		private DevExpress.XtraTab.XtraTabControl tabControl;
		private DevExpress.XtraEditors.SimpleButton btnReadConfiguration;
	}
}
