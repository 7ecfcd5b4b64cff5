namespace HartCommonFunctionsPlugin
{
    partial class PluginGUI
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
            this.groupFunctions = new System.Windows.Forms.GroupBox();
            this.btnSetDampingValue = new System.Windows.Forms.Button();
            this.btnSetFixedCurrent = new System.Windows.Forms.Button();
            this.btnTrimDac = new System.Windows.Forms.Button();
            this.btnSetRange = new System.Windows.Forms.Button();
            this.btnSetPVZero = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnConfigurationChangedFlag = new System.Windows.Forms.Button();
            this.groupFunctions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupFunctions
            // 
            this.groupFunctions.Controls.Add(this.btnSetDampingValue);
            this.groupFunctions.Controls.Add(this.btnSetFixedCurrent);
            this.groupFunctions.Controls.Add(this.btnTrimDac);
            this.groupFunctions.Controls.Add(this.btnSetRange);
            this.groupFunctions.Controls.Add(this.btnSetPVZero);
            this.groupFunctions.Controls.Add(this.btnReset);
            this.groupFunctions.Controls.Add(this.btnConfigurationChangedFlag);
            this.groupFunctions.Location = new System.Drawing.Point(3, 3);
            this.groupFunctions.Name = "groupFunctions";
            this.groupFunctions.Size = new System.Drawing.Size(330, 270);
            this.groupFunctions.TabStop = false;
            this.groupFunctions.Text = global::HartCommonFunctionsPlugin.Properties.Resource.TabLabel;
            // 
            // btnSetDampingValue
            // 
            this.btnSetDampingValue.Location = new System.Drawing.Point(12, 24);
            this.btnSetDampingValue.Name = "btnSetDampingValue";
            this.btnSetDampingValue.Size = new System.Drawing.Size(300, 28);
            this.btnSetDampingValue.TabIndex = 0;
            this.btnSetDampingValue.Text = global::HartCommonFunctionsPlugin.SetDampingValueWizard.DampingValueWizard.DampingValueWizardDesc;
            // 
            // btnSetFixedCurrent
            // 
            this.btnSetFixedCurrent.Location = new System.Drawing.Point(12, 58);
            this.btnSetFixedCurrent.Name = "btnSetFixedCurrent";
            this.btnSetFixedCurrent.Size = new System.Drawing.Size(300, 28);
            this.btnSetFixedCurrent.TabIndex = 1;
            this.btnSetFixedCurrent.Text = global::HartCommonFunctionsPlugin.Properties.Resource.FixedCurrentModeWizardDesc;
            // 
            // btnTrimDac
            // 
            this.btnTrimDac.Location = new System.Drawing.Point(12, 92);
            this.btnTrimDac.Name = "btnTrimDac";
            this.btnTrimDac.Size = new System.Drawing.Size(300, 28);
            this.btnTrimDac.TabIndex = 2;
            this.btnTrimDac.Text = global::HartCommonFunctionsPlugin.Properties.Resource.TrimDacWizardDesc;
            // 
            // btnSetRange
            // 
            this.btnSetRange.Location = new System.Drawing.Point(12, 126);
            this.btnSetRange.Name = "btnSetRange";
            this.btnSetRange.Size = new System.Drawing.Size(300, 28);
            this.btnSetRange.TabIndex = 3;
            this.btnSetRange.Text = global::HartCommonFunctionsPlugin.Properties.Resource.SetRangeWithAssignedValues;
            // 
            // btnSetPVZero
            // 
            this.btnSetPVZero.Location = new System.Drawing.Point(12, 160);
            this.btnSetPVZero.Name = "btnSetPVZero";
            this.btnSetPVZero.Size = new System.Drawing.Size(300, 28);
            this.btnSetPVZero.TabIndex = 4;
            this.btnSetPVZero.Text = global::HartCommonFunctionsPlugin.Properties.Resource.SetPVZero;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(12, 194);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(300, 28);
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = global::HartCommonFunctionsPlugin.Properties.Resource.ResetConverter;
            // 
            // btnConfigurationChangedFlag
            // 
            this.btnConfigurationChangedFlag.Location = new System.Drawing.Point(12, 228);
            this.btnConfigurationChangedFlag.Name = "btnConfigurationChangedFlag";
            this.btnConfigurationChangedFlag.Size = new System.Drawing.Size(300, 28);
            this.btnConfigurationChangedFlag.TabIndex = 6;
            this.btnConfigurationChangedFlag.Text = global::HartCommonFunctionsPlugin.Properties.Resource.ConfigurationChangeFlag;
            // 
            // PluginGUI
            // 
            this.Controls.Add(this.groupFunctions);
            this.Name = "PluginGUI";
            this.Size = new System.Drawing.Size(340, 280);
            this.groupFunctions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupFunctions;
        private System.Windows.Forms.Button btnSetDampingValue;
        private System.Windows.Forms.Button btnSetFixedCurrent;
        private System.Windows.Forms.Button btnTrimDac;
        private System.Windows.Forms.Button btnSetRange;
        private System.Windows.Forms.Button btnSetPVZero;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnConfigurationChangedFlag;
    }
}
