namespace TrimDACWizard.Progress
{
    partial class ProgressWindow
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
            this.labelText = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnAbort = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(12, 12);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(300, 16);
            this.labelText.Text = global::HartCommonFunctionsPlugin.Properties.Resource.ExecutingCommand;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 34);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(300, 20);
            // 
            // btnAbort
            // 
            this.btnAbort.Location = new System.Drawing.Point(222, 62);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(90, 26);
            this.btnAbort.Text = "Abort";
            // 
            // ProgressWindow
            // 
            this.ClientSize = new System.Drawing.Size(324, 98);
            this.ControlBox = false;
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnAbort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::HartCommonFunctionsPlugin.Properties.Resource.TrimDACWizard;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btnAbort;
    }
}
