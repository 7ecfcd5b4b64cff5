namespace APT2kInputCalibrationPlugin.CalibrationWizard.CalibrateGainStep
{
    partial class CalibrateGain
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.currentPvUnitCodeLabel = new System.Windows.Forms.Label();
            this.currentPvValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.currentPvValueLabelWithText = new System.Windows.Forms.Label();
            this.currentPvValue = new System.Windows.Forms.Label();
            this.newPvUnitCodeLabel = new System.Windows.Forms.Label();
            this.newPvValueTextBox = new System.Windows.Forms.TextBox();
            this.newPvValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.newPvValueLabelWithText = new System.Windows.Forms.Label();
            this.newPvValueLabelWithTextRight = new System.Windows.Forms.Label();
            this.writeNewPvValue = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.currentPvUnitCodeLabel);
            this.groupBox1.Controls.Add(this.currentPvValueLabel);
            this.groupBox1.Controls.Add(this.currentPvValueLabelWithText);
            this.groupBox1.Controls.Add(this.currentPvValue);
            this.groupBox1.Controls.Add(this.newPvUnitCodeLabel);
            this.groupBox1.Controls.Add(this.newPvValueTextBox);
            this.groupBox1.Controls.Add(this.newPvValueLabel);
            this.groupBox1.Controls.Add(this.newPvValueLabelWithText);
            this.groupBox1.Controls.Add(this.newPvValueLabelWithTextRight);
            this.groupBox1.Controls.Add(this.writeNewPvValue);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(13, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(569, 205);
            this.groupBox1.TabIndex = 55;
            this.groupBox1.TabStop = false;
            // 
            // currentPvUnitCodeLabel
            // 
            this.currentPvUnitCodeLabel.AutoSize = true;
            this.currentPvUnitCodeLabel.Location = new System.Drawing.Point(261, 21);
            this.currentPvUnitCodeLabel.Name = "currentPvUnitCodeLabel";
            this.currentPvUnitCodeLabel.Size = new System.Drawing.Size(35, 13);
            this.currentPvUnitCodeLabel.TabIndex = 35;
            this.currentPvUnitCodeLabel.Text = "label8";
            // 
            // currentPvValueLabel
            // 
            this.currentPvValueLabel.Location = new System.Drawing.Point(148, 21);
            this.currentPvValueLabel.Name = "currentPvValueLabel";
            this.currentPvValueLabel.Size = new System.Drawing.Size(35, 13);
            this.currentPvValueLabel.TabIndex = 22;
            this.currentPvValueLabel.Text = "label2";
            // 
            // currentPvValueLabelWithText
            // 
            this.currentPvValueLabelWithText.AutoSize = true;
            this.currentPvValueLabelWithText.Location = new System.Drawing.Point(26, 21);
            this.currentPvValueLabelWithText.Name = "currentPvValueLabelWithText";
            this.currentPvValueLabelWithText.Size = new System.Drawing.Size(51, 13);
            this.currentPvValueLabelWithText.TabIndex = 19;
            this.currentPvValueLabelWithText.Text = "PV [%/mA]";
            // 
            // currentPvValue
            // 
            this.currentPvValue.AutoSize = true;
            this.currentPvValue.Location = new System.Drawing.Point(86, 21);
            this.currentPvValue.Name = "currentPvValue";
            this.currentPvValue.Size = new System.Drawing.Size(35, 13);
            this.currentPvValue.TabIndex = 21;
            this.currentPvValue.Text = "label1";
            // 
            // newPvUnitCodeLabel
            // 
            this.newPvUnitCodeLabel.AutoSize = true;
            this.newPvUnitCodeLabel.Location = new System.Drawing.Point(409, 71);
            this.newPvUnitCodeLabel.Name = "newPvUnitCodeLabel";
            this.newPvUnitCodeLabel.Size = new System.Drawing.Size(35, 13);
            this.newPvUnitCodeLabel.TabIndex = 36;
            this.newPvUnitCodeLabel.Text = "label9";
            // 
            // newPvValueTextBox
            // 
            this.newPvValueTextBox.Location = new System.Drawing.Point(176, 68);
            this.newPvValueTextBox.Name = "newPvValueTextBox";
            this.newPvValueTextBox.Size = new System.Drawing.Size(79, 21);
            this.newPvValueTextBox.TabIndex = 4;
            // 
            // newPvValueLabel
            // 
            this.newPvValueLabel.Location = new System.Drawing.Point(276, 71);
            this.newPvValueLabel.Name = "newPvValueLabel";
            this.newPvValueLabel.Size = new System.Drawing.Size(35, 13);
            this.newPvValueLabel.TabIndex = 24;
            this.newPvValueLabel.Text = "label3";
            // 
            // newPvValueLabelWithText
            // 
            this.newPvValueLabelWithText.AutoSize = true;
            this.newPvValueLabelWithText.Location = new System.Drawing.Point(26, 71);
            this.newPvValueLabelWithText.Name = "newPvValueLabelWithText";
            this.newPvValueLabelWithText.Size = new System.Drawing.Size(46, 13);
            this.newPvValueLabelWithText.TabIndex = 20;
            this.newPvValueLabelWithText.Text = "New PV";
            // 
            // newPvValueLabelWithTextRight
            // 
            this.newPvValueLabelWithTextRight.AutoSize = true;
            this.newPvValueLabelWithTextRight.Location = new System.Drawing.Point(262, 71);
            this.newPvValueLabelWithTextRight.Name = "newPvValueLabelWithTextRight";
            this.newPvValueLabelWithTextRight.Size = new System.Drawing.Size(13, 13);
            this.newPvValueLabelWithTextRight.TabIndex = 23;
            this.newPvValueLabelWithTextRight.Text = "[";
            // 
            // writeNewPvValue
            // 
            this.writeNewPvValue.Enabled = false;
            this.writeNewPvValue.Location = new System.Drawing.Point(29, 140);
            this.writeNewPvValue.Name = "writeNewPvValue";
            this.writeNewPvValue.Size = new System.Drawing.Size(220, 44);
            this.writeNewPvValue.TabIndex = 7;
            this.writeNewPvValue.Text = "Write New PV";
            this.writeNewPvValue.Click += new System.EventHandler(this.writeNewPvValue_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl1.Location = new System.Drawing.Point(10, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(459, 39);
            this.labelControl1.TabIndex = 56;
            this.labelControl1.Text = "Please secure a certified calibration source to the input terminals of the monito" +
    "ring device.Read the current PV value from the device, and then write a slightly" +
    " changed value to the processor. Then compare the PV value read of the device to" +
    " the expected values apply to the certified calibration source.";
            // 
            // CalibrateGain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.groupBox1);
            this.Name = "CalibrateGain";
            this.Size = new System.Drawing.Size(596, 280);
            this.Load += new System.EventHandler(this.CalibrateGain_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label currentPvValueLabelWithText;
        private System.Windows.Forms.Label newPvValueLabelWithText;
        private DevExpress.XtraEditors.SimpleButton writeNewPvValue;
        private DevExpress.XtraEditors.LabelControl currentPvValueLabel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Label currentPvValue;
        private DevExpress.XtraEditors.LabelControl newPvValueLabel;
        private System.Windows.Forms.Label newPvValueLabelWithTextRight;
        private System.Windows.Forms.TextBox newPvValueTextBox;
        private System.Windows.Forms.Label currentPvUnitCodeLabel;
        private System.Windows.Forms.Label newPvUnitCodeLabel;

    }
}
