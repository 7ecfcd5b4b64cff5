namespace HartCommonFunctionsPlugin.TrimDACWizard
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

        private void InitializeComponent()
        {
            this.labelMessage = new DevExpress.XtraEditors.LabelControl();
            this.labelMeasuredCurrent = new DevExpress.XtraEditors.LabelControl();
            this.txtMeasuredCurrent = new CommonControls.TextBox();
            this.btnSend = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(420, 40);
            // 
            // labelMeasuredCurrent
            // 
            this.labelMeasuredCurrent.Location = new System.Drawing.Point(12, 66);
            this.labelMeasuredCurrent.Name = "labelMeasuredCurrent";
            this.labelMeasuredCurrent.Size = new System.Drawing.Size(160, 14);
            this.labelMeasuredCurrent.Text = global::HartCommonFunctionsPlugin.Properties.Resource.MeasureCurrent;
            // 
            // txtMeasuredCurrent
            // 
            this.txtMeasuredCurrent.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtMeasuredCurrent.IsNotValidColor = System.Drawing.Color.Red;
            this.txtMeasuredCurrent.Location = new System.Drawing.Point(180, 63);
            this.txtMeasuredCurrent.Name = "txtMeasuredCurrent";
            this.txtMeasuredCurrent.Size = new System.Drawing.Size(100, 20);
            this.txtMeasuredCurrent.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(290, 60);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(90, 26);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = global::HartCommonFunctionsPlugin.Properties.Resource.SetCurrent;
            // 
            // StepNo2
            // 
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelMeasuredCurrent);
            this.Controls.Add(this.txtMeasuredCurrent);
            this.Controls.Add(this.btnSend);
            this.Name = "StepNo2";
            this.Size = new System.Drawing.Size(450, 120);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelMessage;
        private DevExpress.XtraEditors.LabelControl labelMeasuredCurrent;
        private CommonControls.TextBox txtMeasuredCurrent;
        private DevExpress.XtraEditors.SimpleButton btnSend;
    }
}
