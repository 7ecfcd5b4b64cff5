namespace HartCommonFunctionsPlugin.FixedCurrentInLineModeWizard
{
    partial class StepNo3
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
            this.labelMessage = new DevExpress.XtraEditors.LabelControl();
            this.labelCurrentValue = new DevExpress.XtraEditors.LabelControl();
            this.txtCurrentValue = new CommonControls.TextBox();
            this.imgBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgBox)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(420, 30);
            this.labelMessage.Text = global::HartCommonFunctionsPlugin.Properties.Resource.ExitFixedCurrentMode;
            // 
            // labelCurrentValue
            // 
            this.labelCurrentValue.Location = new System.Drawing.Point(12, 56);
            this.labelCurrentValue.Name = "labelCurrentValue";
            this.labelCurrentValue.Size = new System.Drawing.Size(160, 14);
            this.labelCurrentValue.Text = "mA";
            // 
            // txtCurrentValue
            // 
            this.txtCurrentValue.Location = new System.Drawing.Point(180, 53);
            this.txtCurrentValue.Name = "txtCurrentValue";
            this.txtCurrentValue.ReadOnly = true;
            this.txtCurrentValue.Size = new System.Drawing.Size(100, 20);
            this.txtCurrentValue.TabStop = false;
            // 
            // imgBox
            // 
            this.imgBox.Location = new System.Drawing.Point(290, 45);
            this.imgBox.Name = "imgBox";
            this.imgBox.Size = new System.Drawing.Size(36, 36);
            this.imgBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgBox.TabStop = false;
            // 
            // StepNo3
            // 
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelCurrentValue);
            this.Controls.Add(this.txtCurrentValue);
            this.Controls.Add(this.imgBox);
            this.Name = "StepNo3";
            this.Size = new System.Drawing.Size(450, 120);
            ((System.ComponentModel.ISupportInitialize)(this.imgBox)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelMessage;
        private DevExpress.XtraEditors.LabelControl labelCurrentValue;
        private CommonControls.TextBox txtCurrentValue;
        private System.Windows.Forms.PictureBox imgBox;
    }
}
