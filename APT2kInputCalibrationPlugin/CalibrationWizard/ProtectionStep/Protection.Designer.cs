namespace APT2kInputCalibrationPlugin.CalibrationWizard.ProtectionStep
{
    partial class Protection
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
            this.warningLabel = new DevExpress.XtraEditors.LabelControl();
            this.captchaPictureBox = new System.Windows.Forms.PictureBox();
            this.captchaTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.captchaPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // warningLabel
            // 
            this.warningLabel.AllowHtmlString = true;
            this.warningLabel.AutoSize = false;
            this.warningLabel.Location = new System.Drawing.Point(10, 10);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(570, 39);
            this.warningLabel.TabIndex = 0;
            // 
            // captchaPictureBox
            // 
            this.captchaPictureBox.Location = new System.Drawing.Point(13, 62);
            this.captchaPictureBox.Name = "captchaPictureBox";
            this.captchaPictureBox.Size = new System.Drawing.Size(120, 50);
            this.captchaPictureBox.TabIndex = 1;
            this.captchaPictureBox.TabStop = false;
            // 
            // captchaTextBox
            // 
            this.captchaTextBox.Location = new System.Drawing.Point(150, 76);
            this.captchaTextBox.Name = "captchaTextBox";
            this.captchaTextBox.Size = new System.Drawing.Size(100, 21);
            this.captchaTextBox.TabIndex = 2;
            // 
            // Protection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.warningLabel);
            this.Controls.Add(this.captchaPictureBox);
            this.Controls.Add(this.captchaTextBox);
            this.Name = "Protection";
            this.Size = new System.Drawing.Size(596, 280);
            ((System.ComponentModel.ISupportInitialize)(this.captchaPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl warningLabel;
        private System.Windows.Forms.PictureBox captchaPictureBox;
        private System.Windows.Forms.TextBox captchaTextBox;
    }
}
