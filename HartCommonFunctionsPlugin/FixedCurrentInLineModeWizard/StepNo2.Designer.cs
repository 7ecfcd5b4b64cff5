namespace HartCommonFunctionsPlugin.FixedCurrentInLineModeWizard
{
    partial class StepNo2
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepNo2));
            this.btnSend = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtMeasuredCurrent = new CommonControls.TextBox();
            this.txtCurrentValue = new CommonControls.TextBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.imgBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtMeasuredCurrent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBox)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtMeasuredCurrent
            // 
            resources.ApplyResources(this.txtMeasuredCurrent, "txtMeasuredCurrent");
            this.txtMeasuredCurrent.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtMeasuredCurrent.IsNotValidColor = System.Drawing.Color.Red;
            this.txtMeasuredCurrent.Name = "txtMeasuredCurrent";
            this.txtMeasuredCurrent.Properties.AccessibleDescription = resources.GetString("txtMeasuredCurrent.Properties.AccessibleDescription");
            this.txtMeasuredCurrent.Properties.AccessibleName = resources.GetString("txtMeasuredCurrent.Properties.AccessibleName");
            this.txtMeasuredCurrent.Properties.AutoHeight = ((bool)(resources.GetObject("txtMeasuredCurrent.Properties.AutoHeight")));
            this.txtMeasuredCurrent.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtMeasuredCurrent.Properties.Mask.AutoComplete")));
            this.txtMeasuredCurrent.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtMeasuredCurrent.Properties.Mask.BeepOnError")));
            this.txtMeasuredCurrent.Properties.Mask.EditMask = resources.GetString("txtMeasuredCurrent.Properties.Mask.EditMask");
            this.txtMeasuredCurrent.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtMeasuredCurrent.Properties.Mask.IgnoreMaskBlank")));
            this.txtMeasuredCurrent.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMeasuredCurrent.Properties.Mask.MaskType")));
            this.txtMeasuredCurrent.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtMeasuredCurrent.Properties.Mask.PlaceHolder")));
            this.txtMeasuredCurrent.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtMeasuredCurrent.Properties.Mask.SaveLiteral")));
            this.txtMeasuredCurrent.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtMeasuredCurrent.Properties.Mask.ShowPlaceHolders")));
            this.txtMeasuredCurrent.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtMeasuredCurrent.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtMeasuredCurrent.Properties.NullValuePrompt = resources.GetString("txtMeasuredCurrent.Properties.NullValuePrompt");
            this.txtMeasuredCurrent.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtMeasuredCurrent.Properties.NullValuePromptShowForEmptyValue")));
            this.txtMeasuredCurrent.ReadOnly = false;
            // 
            // txtCurrentValue
            // 
            resources.ApplyResources(this.txtCurrentValue, "txtCurrentValue");
            this.txtCurrentValue.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtCurrentValue.IsNotValidColor = System.Drawing.Color.Red;
            this.txtCurrentValue.Name = "txtCurrentValue";
            this.txtCurrentValue.Properties.AccessibleDescription = resources.GetString("txtCurrentValue.Properties.AccessibleDescription");
            this.txtCurrentValue.Properties.AccessibleName = resources.GetString("txtCurrentValue.Properties.AccessibleName");
            this.txtCurrentValue.Properties.AutoHeight = ((bool)(resources.GetObject("txtCurrentValue.Properties.AutoHeight")));
            this.txtCurrentValue.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCurrentValue.Properties.Mask.AutoComplete")));
            this.txtCurrentValue.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCurrentValue.Properties.Mask.BeepOnError")));
            this.txtCurrentValue.Properties.Mask.EditMask = resources.GetString("txtCurrentValue.Properties.Mask.EditMask");
            this.txtCurrentValue.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCurrentValue.Properties.Mask.IgnoreMaskBlank")));
            this.txtCurrentValue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCurrentValue.Properties.Mask.MaskType")));
            this.txtCurrentValue.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCurrentValue.Properties.Mask.PlaceHolder")));
            this.txtCurrentValue.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCurrentValue.Properties.Mask.SaveLiteral")));
            this.txtCurrentValue.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCurrentValue.Properties.Mask.ShowPlaceHolders")));
            this.txtCurrentValue.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCurrentValue.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCurrentValue.Properties.NullValuePrompt = resources.GetString("txtCurrentValue.Properties.NullValuePrompt");
            this.txtCurrentValue.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtCurrentValue.Properties.NullValuePromptShowForEmptyValue")));
            this.txtCurrentValue.Properties.ReadOnly = true;
            this.txtCurrentValue.ReadOnly = true;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // imgBox
            // 
            resources.ApplyResources(this.imgBox, "imgBox");
            this.imgBox.Name = "imgBox";
            this.imgBox.TabStop = false;
            // 
            // StepNo2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imgBox);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtCurrentValue);
            this.Controls.Add(this.txtMeasuredCurrent);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "StepNo2";
            ((System.ComponentModel.ISupportInitialize)(this.txtMeasuredCurrent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnSend;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private CommonControls.TextBox txtMeasuredCurrent;
        private CommonControls.TextBox txtCurrentValue;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.PictureBox imgBox;
    }
}
