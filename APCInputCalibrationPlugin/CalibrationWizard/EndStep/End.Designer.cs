namespace APCInputCalibrationPlugin.CalibrationWizard.EndStep {
    partial class End {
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

        #region Kod wygenerowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(End));
            this.lblLowerPointLabel = new System.Windows.Forms.Label();
            this.lblUpperPointLabel = new System.Windows.Forms.Label();
            this.lblLowerPointValue = new System.Windows.Forms.Label();
            this.lblLowerPointUnitCode = new System.Windows.Forms.Label();
            this.lblUpperPointValue = new System.Windows.Forms.Label();
            this.lblUpperPointUnitCode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLowerPointLabel
            // 
            resources.ApplyResources(this.lblLowerPointLabel, "lblLowerPointLabel");
            this.lblLowerPointLabel.Name = "lblLowerPointLabel";
            // 
            // lblUpperPointLabel
            // 
            resources.ApplyResources(this.lblUpperPointLabel, "lblUpperPointLabel");
            this.lblUpperPointLabel.Name = "lblUpperPointLabel";
            // 
            // lblLowerPointValue
            // 
            resources.ApplyResources(this.lblLowerPointValue, "lblLowerPointValue");
            this.lblLowerPointValue.Name = "lblLowerPointValue";
            // 
            // lblLowerPointUnitCode
            // 
            resources.ApplyResources(this.lblLowerPointUnitCode, "lblLowerPointUnitCode");
            this.lblLowerPointUnitCode.Name = "lblLowerPointUnitCode";
            // 
            // lblUpperPointValue
            // 
            resources.ApplyResources(this.lblUpperPointValue, "lblUpperPointValue");
            this.lblUpperPointValue.Name = "lblUpperPointValue";
            // 
            // lblUpperPointUnitCode
            // 
            resources.ApplyResources(this.lblUpperPointUnitCode, "lblUpperPointUnitCode");
            this.lblUpperPointUnitCode.Name = "lblUpperPointUnitCode";
            // 
            // End
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblUpperPointUnitCode);
            this.Controls.Add(this.lblUpperPointValue);
            this.Controls.Add(this.lblLowerPointUnitCode);
            this.Controls.Add(this.lblLowerPointValue);
            this.Controls.Add(this.lblUpperPointLabel);
            this.Controls.Add(this.lblLowerPointLabel);
            this.Name = "End";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLowerPointLabel;
        private System.Windows.Forms.Label lblUpperPointLabel;
        private System.Windows.Forms.Label lblLowerPointValue;
        private System.Windows.Forms.Label lblLowerPointUnitCode;
        private System.Windows.Forms.Label lblUpperPointValue;
        private System.Windows.Forms.Label lblUpperPointUnitCode;
    }
}
