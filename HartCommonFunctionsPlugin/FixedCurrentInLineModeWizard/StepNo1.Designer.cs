namespace HartCommonFunctionsPlugin.FixedCurrentInLineModeWizard
{
    partial class StepNo1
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
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(420, 60);
            this.labelMessage.Text = global::HartCommonFunctionsPlugin.Properties.Resource.FixedCurrentMode;
            // 
            // StepNo1
            // 
            this.Controls.Add(this.labelMessage);
            this.Name = "StepNo1";
            this.Size = new System.Drawing.Size(450, 120);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelMessage;
    }
}
