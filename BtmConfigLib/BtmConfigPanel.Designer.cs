namespace BtmConfigLib
{
    partial class BtmConfigPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BtmConfigPanel));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ttpoTextBox = new System.Windows.Forms.TextBox();
            this.gainComboBox = new System.Windows.Forms.ComboBox();
            this.setTtpoButton = new System.Windows.Forms.Button();
            this.cdPolarityReversedCheckBox = new System.Windows.Forms.CheckBox();
            this.usbCompliantCheckBox = new System.Windows.Forms.CheckBox();
            this.sensitivityComboBox = new System.Windows.Forms.ComboBox();
            this.squawkCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.resetErrorsButton = new System.Windows.Forms.Button();
            this.flagsLabel = new System.Windows.Forms.Label();
            this.statLostFLabel = new System.Windows.Forms.Label();
            this.statPreamLabel = new System.Windows.Forms.Label();
            this.errorsLabel = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.batLevelProgressBar = new System.Windows.Forms.ProgressBar();
            this.batLevelLabel = new System.Windows.Forms.Label();
            this.batTempLabel = new System.Windows.Forms.Label();
            this.batULabel = new System.Windows.Forms.Label();
            this.resetDefButton = new System.Windows.Forms.Button();
            this.powerOffButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.communicationViaLabel = new System.Windows.Forms.Label();
            this.blueIDlabel = new System.Windows.Forms.Label();
            this.devNameLabel = new System.Windows.Forms.Label();
            this.dateLabel = new System.Windows.Forms.Label();
            this.readStatusButton = new System.Windows.Forms.Button();
            System.Windows.Forms.Label label18 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label13 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label19 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label17 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label16 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label14 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label15 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // label13
            // 
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label19
            // 
            resources.ApplyResources(label19, "label19");
            label19.Name = "label19";
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // label16
            // 
            resources.ApplyResources(label16, "label16");
            label16.Name = "label16";
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(label18);
            this.groupBox1.Controls.Add(this.ttpoTextBox);
            this.groupBox1.Controls.Add(this.gainComboBox);
            this.groupBox1.Controls.Add(this.setTtpoButton);
            this.groupBox1.Controls.Add(this.cdPolarityReversedCheckBox);
            this.groupBox1.Controls.Add(this.usbCompliantCheckBox);
            this.groupBox1.Controls.Add(this.sensitivityComboBox);
            this.groupBox1.Controls.Add(label9);
            this.groupBox1.Controls.Add(this.squawkCheckBox);
            this.groupBox1.Controls.Add(label13);
            this.groupBox1.Controls.Add(label11);
            this.groupBox1.Controls.Add(label12);
            this.groupBox1.Controls.Add(label2);
            this.groupBox1.Controls.Add(label19);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ttpoTextBox
            // 
            resources.ApplyResources(this.ttpoTextBox, "ttpoTextBox");
            this.ttpoTextBox.Name = "ttpoTextBox";
            // 
            // gainComboBox
            // 
            this.gainComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gainComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.gainComboBox, "gainComboBox");
            this.gainComboBox.Name = "gainComboBox";
            // 
            // setTtpoButton
            // 
            resources.ApplyResources(this.setTtpoButton, "setTtpoButton");
            this.setTtpoButton.Name = "setTtpoButton";
            this.setTtpoButton.UseVisualStyleBackColor = true;
            // 
            // cdPolarityReversedCheckBox
            // 
            resources.ApplyResources(this.cdPolarityReversedCheckBox, "cdPolarityReversedCheckBox");
            this.cdPolarityReversedCheckBox.Name = "cdPolarityReversedCheckBox";
            this.cdPolarityReversedCheckBox.UseVisualStyleBackColor = true;
            // 
            // usbCompliantCheckBox
            // 
            resources.ApplyResources(this.usbCompliantCheckBox, "usbCompliantCheckBox");
            this.usbCompliantCheckBox.Name = "usbCompliantCheckBox";
            this.usbCompliantCheckBox.UseVisualStyleBackColor = true;
            // 
            // sensitivityComboBox
            // 
            this.sensitivityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sensitivityComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.sensitivityComboBox, "sensitivityComboBox");
            this.sensitivityComboBox.Name = "sensitivityComboBox";
            // 
            // squawkCheckBox
            // 
            resources.ApplyResources(this.squawkCheckBox, "squawkCheckBox");
            this.squawkCheckBox.Name = "squawkCheckBox";
            this.squawkCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.resetErrorsButton);
            this.groupBox4.Controls.Add(label17);
            this.groupBox4.Controls.Add(this.flagsLabel);
            this.groupBox4.Controls.Add(label3);
            this.groupBox4.Controls.Add(label8);
            this.groupBox4.Controls.Add(label7);
            this.groupBox4.Controls.Add(this.statLostFLabel);
            this.groupBox4.Controls.Add(this.statPreamLabel);
            this.groupBox4.Controls.Add(this.errorsLabel);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // resetErrorsButton
            // 
            resources.ApplyResources(this.resetErrorsButton, "resetErrorsButton");
            this.resetErrorsButton.Name = "resetErrorsButton";
            this.resetErrorsButton.UseVisualStyleBackColor = true;
            // 
            // flagsLabel
            // 
            resources.ApplyResources(this.flagsLabel, "flagsLabel");
            this.flagsLabel.Name = "flagsLabel";
            // 
            // statLostFLabel
            // 
            resources.ApplyResources(this.statLostFLabel, "statLostFLabel");
            this.statLostFLabel.Name = "statLostFLabel";
            // 
            // statPreamLabel
            // 
            resources.ApplyResources(this.statPreamLabel, "statPreamLabel");
            this.statPreamLabel.Name = "statPreamLabel";
            // 
            // errorsLabel
            // 
            resources.ApplyResources(this.errorsLabel, "errorsLabel");
            this.errorsLabel.Name = "errorsLabel";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(label4);
            this.groupBox3.Controls.Add(this.batLevelProgressBar);
            this.groupBox3.Controls.Add(this.batLevelLabel);
            this.groupBox3.Controls.Add(label5);
            this.groupBox3.Controls.Add(this.batTempLabel);
            this.groupBox3.Controls.Add(label6);
            this.groupBox3.Controls.Add(this.batULabel);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // batLevelProgressBar
            // 
            resources.ApplyResources(this.batLevelProgressBar, "batLevelProgressBar");
            this.batLevelProgressBar.Name = "batLevelProgressBar";
            // 
            // batLevelLabel
            // 
            resources.ApplyResources(this.batLevelLabel, "batLevelLabel");
            this.batLevelLabel.Name = "batLevelLabel";
            // 
            // batTempLabel
            // 
            resources.ApplyResources(this.batTempLabel, "batTempLabel");
            this.batTempLabel.Name = "batTempLabel";
            // 
            // batULabel
            // 
            resources.ApplyResources(this.batULabel, "batULabel");
            this.batULabel.Name = "batULabel";
            // 
            // resetDefButton
            // 
            resources.ApplyResources(this.resetDefButton, "resetDefButton");
            this.resetDefButton.Name = "resetDefButton";
            this.resetDefButton.UseVisualStyleBackColor = true;
            // 
            // powerOffButton
            // 
            resources.ApplyResources(this.powerOffButton, "powerOffButton");
            this.powerOffButton.Name = "powerOffButton";
            this.powerOffButton.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.communicationViaLabel);
            this.groupBox2.Controls.Add(label10);
            this.groupBox2.Controls.Add(this.blueIDlabel);
            this.groupBox2.Controls.Add(label16);
            this.groupBox2.Controls.Add(label14);
            this.groupBox2.Controls.Add(label15);
            this.groupBox2.Controls.Add(this.devNameLabel);
            this.groupBox2.Controls.Add(this.dateLabel);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // communicationViaLabel
            // 
            resources.ApplyResources(this.communicationViaLabel, "communicationViaLabel");
            this.communicationViaLabel.Name = "communicationViaLabel";
            // 
            // blueIDlabel
            // 
            resources.ApplyResources(this.blueIDlabel, "blueIDlabel");
            this.blueIDlabel.Name = "blueIDlabel";
            // 
            // devNameLabel
            // 
            resources.ApplyResources(this.devNameLabel, "devNameLabel");
            this.devNameLabel.Name = "devNameLabel";
            // 
            // dateLabel
            // 
            resources.ApplyResources(this.dateLabel, "dateLabel");
            this.dateLabel.Name = "dateLabel";
            // 
            // readStatusButton
            // 
            resources.ApplyResources(this.readStatusButton, "readStatusButton");
            this.readStatusButton.Name = "readStatusButton";
            this.readStatusButton.UseVisualStyleBackColor = true;
            // 
            // BtmConfigPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.resetDefButton);
            this.Controls.Add(this.powerOffButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.readStatusButton);
            this.Name = "BtmConfigPanel";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox ttpoTextBox;
        private System.Windows.Forms.ComboBox gainComboBox;
        private System.Windows.Forms.Button setTtpoButton;
        private System.Windows.Forms.CheckBox cdPolarityReversedCheckBox;
        private System.Windows.Forms.CheckBox usbCompliantCheckBox;
        private System.Windows.Forms.ComboBox sensitivityComboBox;
        private System.Windows.Forms.CheckBox squawkCheckBox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button resetErrorsButton;
        private System.Windows.Forms.Label flagsLabel;
        private System.Windows.Forms.Label statLostFLabel;
        private System.Windows.Forms.Label statPreamLabel;
        private System.Windows.Forms.Label errorsLabel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ProgressBar batLevelProgressBar;
        private System.Windows.Forms.Label batLevelLabel;
        private System.Windows.Forms.Label batTempLabel;
        private System.Windows.Forms.Label batULabel;
        private System.Windows.Forms.Button resetDefButton;
        private System.Windows.Forms.Button powerOffButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label communicationViaLabel;
        private System.Windows.Forms.Label blueIDlabel;
        private System.Windows.Forms.Label devNameLabel;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.Button readStatusButton;
    }
}
