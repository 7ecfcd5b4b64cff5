namespace HartCommonFunctionsPlugin.SetDampingValueWizard
{
    partial class StepNo1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepNo1));
            this.btnSetDampingValue = new DevExpress.XtraEditors.BaseButton();
            this.txtCurrentDampingValue = new CommonControls.TextBox();
            this.txtProvidedDampingValue = new CommonControls.TextBox();
            this.lblCurrentDampingValue = new DevExpress.XtraEditors.LabelControl();
            this.lblProvidedDampingValue = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentDampingValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProvidedDampingValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSetDampingValue
            // 
            resources.ApplyResources(this.btnSetDampingValue, "btnSetDampingValue");
            this.btnSetDampingValue.Name = "btnSetDampingValue";
            // 
            // txtCurrentDampingValue
            // 
            resources.ApplyResources(this.txtCurrentDampingValue, "txtCurrentDampingValue");
            this.txtCurrentDampingValue.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtCurrentDampingValue.IsNotValidColor = System.Drawing.Color.Red;
            this.txtCurrentDampingValue.Name = "txtCurrentDampingValue";
            this.txtCurrentDampingValue.Properties.AccessibleDescription = resources.GetString("txtCurrentDampingValue.Properties.AccessibleDescription");
            this.txtCurrentDampingValue.Properties.AccessibleName = resources.GetString("txtCurrentDampingValue.Properties.AccessibleName");
            this.txtCurrentDampingValue.Properties.AutoHeight = ((bool)(resources.GetObject("txtCurrentDampingValue.Properties.AutoHeight")));
            this.txtCurrentDampingValue.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCurrentDampingValue.Properties.Mask.AutoComplete")));
            this.txtCurrentDampingValue.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCurrentDampingValue.Properties.Mask.BeepOnError")));
            this.txtCurrentDampingValue.Properties.Mask.EditMask = resources.GetString("txtCurrentDampingValue.Properties.Mask.EditMask");
            this.txtCurrentDampingValue.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCurrentDampingValue.Properties.Mask.IgnoreMaskBlank")));
            this.txtCurrentDampingValue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCurrentDampingValue.Properties.Mask.MaskType")));
            this.txtCurrentDampingValue.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCurrentDampingValue.Properties.Mask.PlaceHolder")));
            this.txtCurrentDampingValue.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCurrentDampingValue.Properties.Mask.SaveLiteral")));
            this.txtCurrentDampingValue.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCurrentDampingValue.Properties.Mask.ShowPlaceHolders")));
            this.txtCurrentDampingValue.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCurrentDampingValue.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCurrentDampingValue.Properties.NullValuePrompt = resources.GetString("txtCurrentDampingValue.Properties.NullValuePrompt");
            this.txtCurrentDampingValue.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtCurrentDampingValue.Properties.NullValuePromptShowForEmptyValue")));
            this.txtCurrentDampingValue.ReadOnly = false;
            // 
            // txtProvidedDampingValue
            // 
            resources.ApplyResources(this.txtProvidedDampingValue, "txtProvidedDampingValue");
            this.txtProvidedDampingValue.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtProvidedDampingValue.IsNotValidColor = System.Drawing.Color.Red;
            this.txtProvidedDampingValue.Name = "txtProvidedDampingValue";
            this.txtProvidedDampingValue.Properties.AccessibleDescription = resources.GetString("txtProvidedDampingValue.Properties.AccessibleDescription");
            this.txtProvidedDampingValue.Properties.AccessibleName = resources.GetString("txtProvidedDampingValue.Properties.AccessibleName");
            this.txtProvidedDampingValue.Properties.AutoHeight = ((bool)(resources.GetObject("txtProvidedDampingValue.Properties.AutoHeight")));
            this.txtProvidedDampingValue.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtProvidedDampingValue.Properties.Mask.AutoComplete")));
            this.txtProvidedDampingValue.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtProvidedDampingValue.Properties.Mask.BeepOnError")));
            this.txtProvidedDampingValue.Properties.Mask.EditMask = resources.GetString("txtProvidedDampingValue.Properties.Mask.EditMask");
            this.txtProvidedDampingValue.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtProvidedDampingValue.Properties.Mask.IgnoreMaskBlank")));
            this.txtProvidedDampingValue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtProvidedDampingValue.Properties.Mask.MaskType")));
            this.txtProvidedDampingValue.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtProvidedDampingValue.Properties.Mask.PlaceHolder")));
            this.txtProvidedDampingValue.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtProvidedDampingValue.Properties.Mask.SaveLiteral")));
            this.txtProvidedDampingValue.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtProvidedDampingValue.Properties.Mask.ShowPlaceHolders")));
            this.txtProvidedDampingValue.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtProvidedDampingValue.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtProvidedDampingValue.Properties.NullValuePrompt = resources.GetString("txtProvidedDampingValue.Properties.NullValuePrompt");
            this.txtProvidedDampingValue.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtProvidedDampingValue.Properties.NullValuePromptShowForEmptyValue")));
            this.txtProvidedDampingValue.ReadOnly = false;
            // 
            // lblCurrentDampingValue
            // 
            resources.ApplyResources(this.lblCurrentDampingValue, "lblCurrentDampingValue");
            this.lblCurrentDampingValue.Name = "lblCurrentDampingValue";
            // 
            // lblProvidedDampingValue
            // 
            resources.ApplyResources(this.lblProvidedDampingValue, "lblProvidedDampingValue");
            this.lblProvidedDampingValue.Name = "lblProvidedDampingValue";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // StepNo1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblProvidedDampingValue);
            this.Controls.Add(this.lblCurrentDampingValue);
            this.Controls.Add(this.txtProvidedDampingValue);
            this.Controls.Add(this.txtCurrentDampingValue);
            this.Controls.Add(this.btnSetDampingValue);
            this.Name = "StepNo1";
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentDampingValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProvidedDampingValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.BaseButton btnSetDampingValue;
        private CommonControls.TextBox txtCurrentDampingValue;
        private CommonControls.TextBox txtProvidedDampingValue;
        private DevExpress.XtraEditors.LabelControl lblCurrentDampingValue;
        private DevExpress.XtraEditors.LabelControl lblProvidedDampingValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
