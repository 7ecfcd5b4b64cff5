namespace APCInputCalibrationPlugin.CalibrationWizard.ProtectionStep {
    partial class Protection {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Protection));
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblCaptchaString = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.tbxCaptchaString = new CommonControls.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCaptchaString.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWarning
            // 
            resources.ApplyResources(this.lblWarning, "lblWarning");
            this.lblWarning.Name = "lblWarning";
            // 
            // lblCaptchaString
            // 
            resources.ApplyResources(this.lblCaptchaString, "lblCaptchaString");
            this.lblCaptchaString.Name = "lblCaptchaString";
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // tbxCaptchaString
            // 
            resources.ApplyResources(this.tbxCaptchaString, "tbxCaptchaString");
            this.tbxCaptchaString.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxCaptchaString.IsNotValidColor = System.Drawing.Color.Red;
            this.tbxCaptchaString.Name = "tbxCaptchaString";
            this.tbxCaptchaString.Properties.AccessibleDescription = resources.GetString("tbxCaptchaString.Properties.AccessibleDescription");
            this.tbxCaptchaString.Properties.AccessibleName = resources.GetString("tbxCaptchaString.Properties.AccessibleName");
            this.tbxCaptchaString.Properties.AutoHeight = ((bool)(resources.GetObject("tbxCaptchaString.Properties.AutoHeight")));
            this.tbxCaptchaString.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbxCaptchaString.Properties.Mask.AutoComplete")));
            this.tbxCaptchaString.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbxCaptchaString.Properties.Mask.BeepOnError")));
            this.tbxCaptchaString.Properties.Mask.EditMask = resources.GetString("tbxCaptchaString.Properties.Mask.EditMask");
            this.tbxCaptchaString.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbxCaptchaString.Properties.Mask.IgnoreMaskBlank")));
            this.tbxCaptchaString.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbxCaptchaString.Properties.Mask.MaskType")));
            this.tbxCaptchaString.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbxCaptchaString.Properties.Mask.PlaceHolder")));
            this.tbxCaptchaString.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbxCaptchaString.Properties.Mask.SaveLiteral")));
            this.tbxCaptchaString.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbxCaptchaString.Properties.Mask.ShowPlaceHolders")));
            this.tbxCaptchaString.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbxCaptchaString.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tbxCaptchaString.Properties.NullValuePrompt = resources.GetString("tbxCaptchaString.Properties.NullValuePrompt");
            this.tbxCaptchaString.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tbxCaptchaString.Properties.NullValuePromptShowForEmptyValue")));
            this.tbxCaptchaString.ReadOnly = false;
            // 
            // Protection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.tbxCaptchaString);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.lblCaptchaString);
            this.Name = "Protection";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCaptchaString.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblCaptchaString;
        private System.Windows.Forms.PictureBox pictureBox;
        private CommonControls.TextBox tbxCaptchaString;
    }
}
