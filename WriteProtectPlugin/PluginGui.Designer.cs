namespace WriteProtectPlugin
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
            this.groupWriteProtect = new System.Windows.Forms.GroupBox();
            this.labelWriteProtect = new System.Windows.Forms.Label();
            this.comboWriteProtect = new System.Windows.Forms.ComboBox();
            this.btnSetProtection = new System.Windows.Forms.Button();
            this.btnChangePassword = new System.Windows.Forms.Button();
            this.groupWriteProtect.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupWriteProtect
            // 
            this.groupWriteProtect.Controls.Add(this.labelWriteProtect);
            this.groupWriteProtect.Controls.Add(this.comboWriteProtect);
            this.groupWriteProtect.Controls.Add(this.btnSetProtection);
            this.groupWriteProtect.Controls.Add(this.btnChangePassword);
            this.groupWriteProtect.Location = new System.Drawing.Point(3, 3);
            this.groupWriteProtect.Name = "groupWriteProtect";
            this.groupWriteProtect.Size = new System.Drawing.Size(400, 110);
            this.groupWriteProtect.TabStop = false;
            this.groupWriteProtect.Text = global::WriteProtectPlugin.Resources.Resource.LabelName;
            // 
            // labelWriteProtect
            // 
            this.labelWriteProtect.Location = new System.Drawing.Point(12, 30);
            this.labelWriteProtect.Name = "labelWriteProtect";
            this.labelWriteProtect.Size = new System.Drawing.Size(120, 16);
            this.labelWriteProtect.Text = global::WriteProtectPlugin.Resources.Resource.WriteProtectCode;
            // 
            // comboWriteProtect
            // 
            this.comboWriteProtect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWriteProtect.Location = new System.Drawing.Point(140, 27);
            this.comboWriteProtect.Name = "comboWriteProtect";
            this.comboWriteProtect.Size = new System.Drawing.Size(160, 21);
            this.comboWriteProtect.TabIndex = 0;
            // 
            // btnSetProtection
            // 
            this.btnSetProtection.Location = new System.Drawing.Point(12, 66);
            this.btnSetProtection.Name = "btnSetProtection";
            this.btnSetProtection.Size = new System.Drawing.Size(180, 26);
            this.btnSetProtection.TabIndex = 1;
            this.btnSetProtection.Text = global::WriteProtectPlugin.Resources.Resource.SetProtectCode;
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.Location = new System.Drawing.Point(200, 66);
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Size = new System.Drawing.Size(180, 26);
            this.btnChangePassword.TabIndex = 2;
            this.btnChangePassword.Text = global::WriteProtectPlugin.Resources.Resource.ChangeProtectCode;
            // 
            // PluginGui
            // 
            this.Controls.Add(this.groupWriteProtect);
            this.Name = "PluginGui";
            this.Size = new System.Drawing.Size(420, 130);
            this.groupWriteProtect.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupWriteProtect;
        private System.Windows.Forms.Label labelWriteProtect;
        private System.Windows.Forms.ComboBox comboWriteProtect;
        private System.Windows.Forms.Button btnSetProtection;
        private System.Windows.Forms.Button btnChangePassword;
    }
}
