namespace WriteProtectPlugin.Dialogs
{
    partial class ChangeSecurityCodeDlg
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
            this.components = new System.ComponentModel.Container();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.labelOldCode = new System.Windows.Forms.Label();
            this.textBoxOldCode = new System.Windows.Forms.TextBox();
            this.labelNewCode = new System.Windows.Forms.Label();
            this.textBoxNewCode = new System.Windows.Forms.TextBox();
            this.labelRepeatedCode = new System.Windows.Forms.Label();
            this.textBoxRepeatedCode = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::WriteProtectPlugin.Resources.Resource.contact_new;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabStop = false;
            // 
            // labelOldCode
            // 
            this.labelOldCode.Location = new System.Drawing.Point(72, 14);
            this.labelOldCode.Name = "labelOldCode";
            this.labelOldCode.Size = new System.Drawing.Size(150, 16);
            this.labelOldCode.Text = global::WriteProtectPlugin.Resources.Resource.SetProtectCode;
            // 
            // textBoxOldCode
            // 
            this.textBoxOldCode.Location = new System.Drawing.Point(230, 12);
            this.textBoxOldCode.MaxLength = 8;
            this.textBoxOldCode.Name = "textBoxOldCode";
            this.textBoxOldCode.Size = new System.Drawing.Size(120, 20);
            this.textBoxOldCode.TabIndex = 0;
            this.textBoxOldCode.UseSystemPasswordChar = true;
            // 
            // labelNewCode
            // 
            this.labelNewCode.Location = new System.Drawing.Point(72, 42);
            this.labelNewCode.Name = "labelNewCode";
            this.labelNewCode.Size = new System.Drawing.Size(150, 16);
            this.labelNewCode.Text = global::WriteProtectPlugin.Resources.Resource.ChangeProtectCode;
            // 
            // textBoxNewCode
            // 
            this.textBoxNewCode.Location = new System.Drawing.Point(230, 40);
            this.textBoxNewCode.MaxLength = 8;
            this.textBoxNewCode.Name = "textBoxNewCode";
            this.textBoxNewCode.Size = new System.Drawing.Size(120, 20);
            this.textBoxNewCode.TabIndex = 1;
            this.textBoxNewCode.UseSystemPasswordChar = true;
            // 
            // labelRepeatedCode
            // 
            this.labelRepeatedCode.Location = new System.Drawing.Point(72, 70);
            this.labelRepeatedCode.Name = "labelRepeatedCode";
            this.labelRepeatedCode.Size = new System.Drawing.Size(150, 16);
            this.labelRepeatedCode.Text = global::WriteProtectPlugin.Resources.Resource.CheckCode;
            // 
            // textBoxRepeatedCode
            // 
            this.textBoxRepeatedCode.Location = new System.Drawing.Point(230, 68);
            this.textBoxRepeatedCode.MaxLength = 8;
            this.textBoxRepeatedCode.Name = "textBoxRepeatedCode";
            this.textBoxRepeatedCode.Size = new System.Drawing.Size(120, 20);
            this.textBoxRepeatedCode.TabIndex = 2;
            this.textBoxRepeatedCode.UseSystemPasswordChar = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(160, 104);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 26);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(260, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ChangeSecurityCodeDlg
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 142);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.labelOldCode);
            this.Controls.Add(this.textBoxOldCode);
            this.Controls.Add(this.labelNewCode);
            this.Controls.Add(this.textBoxNewCode);
            this.Controls.Add(this.labelRepeatedCode);
            this.Controls.Add(this.textBoxRepeatedCode);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeSecurityCodeDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::WriteProtectPlugin.Resources.Resource.ChangeProtectCode;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label labelOldCode;
        private System.Windows.Forms.TextBox textBoxOldCode;
        private System.Windows.Forms.Label labelNewCode;
        private System.Windows.Forms.TextBox textBoxNewCode;
        private System.Windows.Forms.Label labelRepeatedCode;
        private System.Windows.Forms.TextBox textBoxRepeatedCode;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
