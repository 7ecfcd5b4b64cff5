using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Updater.Properties;

namespace Updater
{
    partial class UpdaterView
    {
        private IContainer components;
        private TextBox textBox1;
        private Button btnCancel;
        private ProgressBar progressBar;
        private Label lblStatus;
        private PictureBox pictureBox1;

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof (UpdaterView));
            textBox1 = new TextBox();
            btnCancel = new Button();
            progressBar = new ProgressBar();
            lblStatus = new Label();
            pictureBox1 = new PictureBox();
            ((ISupportInitialize) (pictureBox1)).BeginInit();
            SuspendLayout();
            resources.ApplyResources(textBox1, "textBox1");
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(progressBar, "progressBar");
            progressBar.Name = "progressBar";
            resources.ApplyResources(lblStatus, "lblStatus");
            lblStatus.Name = "lblStatus";
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Image = Resources.updater;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(textBox1);            
            Controls.Add(btnCancel);
            Controls.Add(progressBar);
            Controls.Add(lblStatus);
            Controls.Add(pictureBox1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "UpdaterView";
            ((ISupportInitialize) (pictureBox1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
