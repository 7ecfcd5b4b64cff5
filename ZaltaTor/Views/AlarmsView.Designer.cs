namespace ZaltaTor.Views
{
    partial class AlarmsView
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup alarmsRadioGroup;
        private System.Windows.Forms.TextBox customAlarmCurrentText;
        private System.Windows.Forms.CheckBox namurCheckBox;
        private System.Windows.Forms.Label lowCurrentLabel;
        private System.Windows.Forms.Label highCurrentLabel;
        private System.Windows.Forms.Label measureTypeLabel;
        private DevExpress.XtraEditors.LookUpEdit measureTypeLookUp;
        private StatusCheckBoxList.ExtendedStatusCheckBoxList activeAlarmsList;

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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.alarmsRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.customAlarmCurrentText = new System.Windows.Forms.TextBox();
            this.namurCheckBox = new System.Windows.Forms.CheckBox();
            this.lowCurrentLabel = new System.Windows.Forms.Label();
            this.highCurrentLabel = new System.Windows.Forms.Label();
            this.measureTypeLabel = new System.Windows.Forms.Label();
            this.measureTypeLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.activeAlarmsList = new StatusCheckBoxList.ExtendedStatusCheckBoxList();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.measureTypeLookUp.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.alarmsRadioGroup);
            this.groupControl1.Controls.Add(this.customAlarmCurrentText);
            this.groupControl1.Controls.Add(this.namurCheckBox);
            this.groupControl1.Controls.Add(this.lowCurrentLabel);
            this.groupControl1.Controls.Add(this.highCurrentLabel);
            this.groupControl1.Controls.Add(this.measureTypeLabel);
            this.groupControl1.Controls.Add(this.measureTypeLookUp);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(302, 215);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = ZaltaTor.Properties.Resources.AlarmCurrent;
            // 
            // alarmsRadioGroup
            // 
            this.alarmsRadioGroup.Location = new System.Drawing.Point(5, 20);
            this.alarmsRadioGroup.Name = "alarmsRadioGroup";
            this.alarmsRadioGroup.Properties.Columns = 1;
            this.alarmsRadioGroup.Size = new System.Drawing.Size(160, 110);
            this.alarmsRadioGroup.TabIndex = 0;
            // 
            // customAlarmCurrentText
            // 
            this.customAlarmCurrentText.Location = new System.Drawing.Point(175, 30);
            this.customAlarmCurrentText.Name = "customAlarmCurrentText";
            this.customAlarmCurrentText.Size = new System.Drawing.Size(110, 20);
            this.customAlarmCurrentText.TabIndex = 1;
            // 
            // namurCheckBox
            // 
            this.namurCheckBox.AutoSize = true;
            this.namurCheckBox.Location = new System.Drawing.Point(175, 60);
            this.namurCheckBox.Name = "namurCheckBox";
            this.namurCheckBox.Size = new System.Drawing.Size(70, 17);
            this.namurCheckBox.TabIndex = 2;
            this.namurCheckBox.Text = ZaltaTor.Properties.Resources.Namur;
            // 
            // lowCurrentLabel
            // 
            this.lowCurrentLabel.AutoSize = true;
            this.lowCurrentLabel.Location = new System.Drawing.Point(175, 85);
            this.lowCurrentLabel.Name = "lowCurrentLabel";
            this.lowCurrentLabel.Size = new System.Drawing.Size(50, 13);
            this.lowCurrentLabel.TabIndex = 3;
            // 
            // highCurrentLabel
            // 
            this.highCurrentLabel.AutoSize = true;
            this.highCurrentLabel.Location = new System.Drawing.Point(175, 105);
            this.highCurrentLabel.Name = "highCurrentLabel";
            this.highCurrentLabel.Size = new System.Drawing.Size(50, 13);
            this.highCurrentLabel.TabIndex = 4;
            // 
            // measureTypeLabel
            // 
            this.measureTypeLabel.AutoSize = true;
            this.measureTypeLabel.Location = new System.Drawing.Point(5, 150);
            this.measureTypeLabel.Name = "measureTypeLabel";
            this.measureTypeLabel.Size = new System.Drawing.Size(80, 13);
            this.measureTypeLabel.TabIndex = 5;
            this.measureTypeLabel.Text = ZaltaTor.Properties.Resources.LabelMeasureType;
            // 
            // measureTypeLookUp
            // 
            this.measureTypeLookUp.Location = new System.Drawing.Point(5, 170);
            this.measureTypeLookUp.Name = "measureTypeLookUp";
            this.measureTypeLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.measureTypeLookUp.Size = new System.Drawing.Size(160, 20);
            this.measureTypeLookUp.TabIndex = 6;
            // 
            // activeAlarmsList
            // 
            this.activeAlarmsList.Location = new System.Drawing.Point(3, 224);
            this.activeAlarmsList.Name = "activeAlarmsList";
            this.activeAlarmsList.Size = new System.Drawing.Size(302, 326);
            this.activeAlarmsList.TabIndex = 1;
            this.activeAlarmsList.Title = ZaltaTor.Properties.Resources.AlarmMask;
            // 
            // AlarmsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.activeAlarmsList);
            this.Name = "AlarmsView";
            this.Size = new System.Drawing.Size(308, 553);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.measureTypeLookUp.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
