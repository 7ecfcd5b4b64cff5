namespace SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest
{
    partial class StartStepScreen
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

        private void InitializeComponent()
        {
            this.lblDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.Location = new System.Drawing.Point(8, 8);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(444, 184);
            this.lblDescription.TabIndex = 0;
            // 
            // StartStepScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDescription);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "StartStepScreen";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Size = new System.Drawing.Size(460, 200);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblDescription;
    }
}
