namespace SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest
{
    partial class CheckStepScreen
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckStepScreen));
            this.txtCurrent = new CommonControls.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtCurrent
            // 
            resources.ApplyResources(this.txtCurrent, "txtCurrent");
            this.txtCurrent.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtCurrent.IsNotValidColor = System.Drawing.Color.Red;
            this.txtCurrent.Name = "txtCurrent";
            this.txtCurrent.Properties.AccessibleDescription = resources.GetString("txtCurrent.Properties.AccessibleDescription");
            this.txtCurrent.Properties.AccessibleName = resources.GetString("txtCurrent.Properties.AccessibleName");
            this.txtCurrent.Properties.AutoHeight = ((bool)(resources.GetObject("txtCurrent.Properties.AutoHeight")));
            this.txtCurrent.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCurrent.Properties.Mask.AutoComplete")));
            this.txtCurrent.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCurrent.Properties.Mask.BeepOnError")));
            this.txtCurrent.Properties.Mask.EditMask = resources.GetString("txtCurrent.Properties.Mask.EditMask");
            this.txtCurrent.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCurrent.Properties.Mask.IgnoreMaskBlank")));
            this.txtCurrent.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCurrent.Properties.Mask.MaskType")));
            this.txtCurrent.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCurrent.Properties.Mask.PlaceHolder")));
            this.txtCurrent.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCurrent.Properties.Mask.SaveLiteral")));
            this.txtCurrent.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCurrent.Properties.Mask.ShowPlaceHolders")));
            this.txtCurrent.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCurrent.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCurrent.Properties.NullValuePrompt = resources.GetString("txtCurrent.Properties.NullValuePrompt");
            this.txtCurrent.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtCurrent.Properties.NullValuePromptShowForEmptyValue")));
            this.txtCurrent.ReadOnly = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // CheckStepScreen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCurrent);
            this.Name = "CheckStepScreen";
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrent.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonControls.TextBox txtCurrent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label label2;
    }
}
