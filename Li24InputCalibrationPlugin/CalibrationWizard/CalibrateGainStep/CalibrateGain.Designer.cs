namespace Li24InputCalibrationPlugin.CalibrationWizard.CalibrateGainStep
{
    partial class CalibrateGain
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.currentPvValueLabelWithText = new System.Windows.Forms.Label();
            this.currentPvValue = new System.Windows.Forms.Label();
            this.currentPvUnitCodeLabel = new System.Windows.Forms.Label();
            this.newPvValueLabelWithText = new System.Windows.Forms.Label();
            this.newPvValueTextBox = new System.Windows.Forms.TextBox();
            this.newPvUnitCodeLookUpEdit = new CommonControls.MyLookUpEdit();
            this.writeNewPvValue = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newPvUnitCodeLookUpEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.currentPvValueLabelWithText);
            this.groupBox1.Controls.Add(this.currentPvValue);
            this.groupBox1.Controls.Add(this.currentPvUnitCodeLabel);
            this.groupBox1.Controls.Add(this.newPvValueLabelWithText);
            this.groupBox1.Controls.Add(this.newPvValueTextBox);
            this.groupBox1.Controls.Add(this.newPvUnitCodeLookUpEdit);
            this.groupBox1.Controls.Add(this.writeNewPvValue);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(13, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(569, 205);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // currentPvValueLabelWithText
            // 
            this.currentPvValueLabelWithText.AutoSize = true;
            this.currentPvValueLabelWithText.Location = new System.Drawing.Point(26, 24);
            this.currentPvValueLabelWithText.Name = "currentPvValueLabelWithText";
            this.currentPvValueLabelWithText.Size = new System.Drawing.Size(21, 13);
            this.currentPvValueLabelWithText.TabIndex = 0;
            this.currentPvValueLabelWithText.Text = "PV";
            // 
            // currentPvValue
            // 
            this.currentPvValue.AutoSize = true;
            this.currentPvValue.Location = new System.Drawing.Point(176, 24);
            this.currentPvValue.Name = "currentPvValue";
            this.currentPvValue.Size = new System.Drawing.Size(13, 13);
            this.currentPvValue.TabIndex = 1;
            this.currentPvValue.Text = "-";
            // 
            // currentPvUnitCodeLabel
            // 
            this.currentPvUnitCodeLabel.AutoSize = true;
            this.currentPvUnitCodeLabel.Location = new System.Drawing.Point(276, 24);
            this.currentPvUnitCodeLabel.Name = "currentPvUnitCodeLabel";
            this.currentPvUnitCodeLabel.Size = new System.Drawing.Size(150, 13);
            this.currentPvUnitCodeLabel.TabIndex = 2;
            this.currentPvUnitCodeLabel.Text = "";
            // 
            // newPvValueLabelWithText
            // 
            this.newPvValueLabelWithText.AutoSize = true;
            this.newPvValueLabelWithText.Location = new System.Drawing.Point(26, 71);
            this.newPvValueLabelWithText.Name = "newPvValueLabelWithText";
            this.newPvValueLabelWithText.Size = new System.Drawing.Size(46, 13);
            this.newPvValueLabelWithText.TabIndex = 3;
            this.newPvValueLabelWithText.Text = "New PV";
            // 
            // newPvValueTextBox
            // 
            this.newPvValueTextBox.Location = new System.Drawing.Point(176, 68);
            this.newPvValueTextBox.Name = "newPvValueTextBox";
            this.newPvValueTextBox.Size = new System.Drawing.Size(79, 21);
            this.newPvValueTextBox.TabIndex = 4;
            // 
            // newPvUnitCodeLookUpEdit
            // 
            this.newPvUnitCodeLookUpEdit.Location = new System.Drawing.Point(276, 68);
            this.newPvUnitCodeLookUpEdit.Name = "newPvUnitCodeLookUpEdit";
            this.newPvUnitCodeLookUpEdit.Size = new System.Drawing.Size(150, 21);
            this.newPvUnitCodeLookUpEdit.TabIndex = 5;
            // 
            // writeNewPvValue
            // 
            this.writeNewPvValue.Enabled = false;
            this.writeNewPvValue.Location = new System.Drawing.Point(29, 140);
            this.writeNewPvValue.Name = "writeNewPvValue";
            this.writeNewPvValue.Size = new System.Drawing.Size(220, 44);
            this.writeNewPvValue.TabIndex = 6;
            this.writeNewPvValue.Text = "Write New PV";
            this.writeNewPvValue.Click += new System.EventHandler(this.writeNewPvValue_Click);
            // 
            // CalibrateGain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBox1);
            this.Name = "CalibrateGain";
            this.Size = new System.Drawing.Size(596, 280);
            this.Load += new System.EventHandler(this.CalibrateGain_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newPvUnitCodeLookUpEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label currentPvValueLabelWithText;
        private System.Windows.Forms.Label currentPvValue;
        private System.Windows.Forms.Label currentPvUnitCodeLabel;
        private System.Windows.Forms.Label newPvValueLabelWithText;
        private System.Windows.Forms.TextBox newPvValueTextBox;
        private CommonControls.MyLookUpEdit newPvUnitCodeLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton writeNewPvValue;
    }
}
