namespace HartCommonFunctionsPlugin.SetPVZeroWizard
{
    partial class FirstStep
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstStep));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbxSetPVZero = new DevExpress.XtraEditors.TextEdit();
            this.btnSetPvZero = new DevExpress.XtraEditors.SimpleButton();
            this.lblPVUnitCode = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSetPVZero.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // tbxSetPVZero
            // 
            resources.ApplyResources(this.tbxSetPVZero, "tbxSetPVZero");
            this.tbxSetPVZero.Name = "tbxSetPVZero";
            this.tbxSetPVZero.Properties.AccessibleDescription = resources.GetString("tbxSetPVZero.Properties.AccessibleDescription");
            this.tbxSetPVZero.Properties.AccessibleName = resources.GetString("tbxSetPVZero.Properties.AccessibleName");
            this.tbxSetPVZero.Properties.AutoHeight = ((bool)(resources.GetObject("tbxSetPVZero.Properties.AutoHeight")));
            this.tbxSetPVZero.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbxSetPVZero.Properties.Mask.AutoComplete")));
            this.tbxSetPVZero.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbxSetPVZero.Properties.Mask.BeepOnError")));
            this.tbxSetPVZero.Properties.Mask.EditMask = resources.GetString("tbxSetPVZero.Properties.Mask.EditMask");
            this.tbxSetPVZero.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbxSetPVZero.Properties.Mask.IgnoreMaskBlank")));
            this.tbxSetPVZero.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbxSetPVZero.Properties.Mask.MaskType")));
            this.tbxSetPVZero.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbxSetPVZero.Properties.Mask.PlaceHolder")));
            this.tbxSetPVZero.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbxSetPVZero.Properties.Mask.SaveLiteral")));
            this.tbxSetPVZero.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbxSetPVZero.Properties.Mask.ShowPlaceHolders")));
            this.tbxSetPVZero.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbxSetPVZero.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tbxSetPVZero.Properties.NullValuePrompt = resources.GetString("tbxSetPVZero.Properties.NullValuePrompt");
            this.tbxSetPVZero.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tbxSetPVZero.Properties.NullValuePromptShowForEmptyValue")));
            this.tbxSetPVZero.Properties.ReadOnly = true;
            // 
            // btnSetPvZero
            // 
            resources.ApplyResources(this.btnSetPvZero, "btnSetPvZero");
            this.btnSetPvZero.Name = "btnSetPvZero";
            // 
            // lblPVUnitCode
            // 
            resources.ApplyResources(this.lblPVUnitCode, "lblPVUnitCode");
            this.lblPVUnitCode.Name = "lblPVUnitCode";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // FirstStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblPVUnitCode);
            this.Controls.Add(this.btnSetPvZero);
            this.Controls.Add(this.tbxSetPVZero);
            this.Controls.Add(this.labelControl1);
            this.Name = "FirstStep";
            ((System.ComponentModel.ISupportInitialize)(this.tbxSetPVZero.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Verwendung vom SyncContext
        private delegate void SetTxt(string txt, DevExpress.XtraEditors.TextEdit box);
        private delegate void SetUnitCodeTxtHandler(string txt, DevExpress.XtraEditors.LabelControl lbl);
        private delegate void SetLabelTxtHandler(string txt, System.Drawing.Color color);
        #endregion


        /// <summary>
        /// Für die Synchronisation
        /// </summary>
        private System.Threading.ManualResetEvent reset;

        #region Elements of the View
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbxSetPVZero;
        private DevExpress.XtraEditors.SimpleButton btnSetPvZero;
        private DevExpress.XtraEditors.LabelControl lblPVUnitCode;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        #endregion
    }
}
