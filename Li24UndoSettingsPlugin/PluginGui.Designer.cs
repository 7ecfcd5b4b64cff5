namespace Li24UndoSettingsPlugin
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
            this.gbxFactorySettings = new DevExpress.XtraEditors.GroupControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.btnRestoreFactorySettings = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gbxFactorySettings)).BeginInit();
            this.gbxFactorySettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxFactorySettings
            // 
            this.gbxFactorySettings.Controls.Add(this.lblDescription);
            this.gbxFactorySettings.Controls.Add(this.btnRestoreFactorySettings);
            this.gbxFactorySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxFactorySettings.Location = new System.Drawing.Point(0, 0);
            this.gbxFactorySettings.Name = "gbxFactorySettings";
            this.gbxFactorySettings.Size = new System.Drawing.Size(620, 200);
            this.gbxFactorySettings.TabIndex = 0;
            this.gbxFactorySettings.Text = "Factory settings";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 30);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(590, 26);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "The device will return to its factory settings. Do you want to continue?";
            // 
            // btnRestoreFactorySettings
            // 
            this.btnRestoreFactorySettings.Location = new System.Drawing.Point(12, 64);
            this.btnRestoreFactorySettings.Name = "btnRestoreFactorySettings";
            this.btnRestoreFactorySettings.Size = new System.Drawing.Size(200, 23);
            this.btnRestoreFactorySettings.TabIndex = 1;
            this.btnRestoreFactorySettings.Text = "Restore factory settings";
            // 
            // PluginGui
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxFactorySettings);
            this.Name = "PluginGui";
            this.Size = new System.Drawing.Size(620, 200);
            ((System.ComponentModel.ISupportInitialize)(this.gbxFactorySettings)).EndInit();
            this.gbxFactorySettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl gbxFactorySettings;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.SimpleButton btnRestoreFactorySettings;
    }
}
