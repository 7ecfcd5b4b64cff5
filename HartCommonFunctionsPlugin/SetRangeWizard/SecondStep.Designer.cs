namespace HartCommonFunctionsPlugin.SetRangeWizard
{
    partial class SecondStep
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecondStep));
            this.txtPV = new CommonControls.TextBox();
            this.lblPV = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPercentRange = new CommonControls.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCurrent = new CommonControls.TextBox();
            this.btnSetZero = new DevExpress.XtraEditors.SimpleButton();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblPVUnit = new System.Windows.Forms.Label();
            this.lblPercentRangeUnit = new System.Windows.Forms.Label();
            this.lblCurrentUnit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtPV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPercentRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPV
            // 
            this.txtPV.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtPV.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtPV, "txtPV");
            this.txtPV.Name = "txtPV";
            this.txtPV.Properties.ReadOnly = true;
            this.txtPV.ReadOnly = true;
            // 
            // lblPV
            // 
            resources.ApplyResources(this.lblPV, "lblPV");
            this.lblPV.Name = "lblPV";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtPercentRange
            // 
            this.txtPercentRange.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtPercentRange.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtPercentRange, "txtPercentRange");
            this.txtPercentRange.Name = "txtPercentRange";
            this.txtPercentRange.Properties.ReadOnly = true;
            this.txtPercentRange.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtCurrent
            // 
            this.txtCurrent.IsChangedColor = System.Drawing.Color.Yellow;
            this.txtCurrent.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.txtCurrent, "txtCurrent");
            this.txtCurrent.Name = "txtCurrent";
            this.txtCurrent.Properties.ReadOnly = true;
            this.txtCurrent.ReadOnly = true;
            // 
            // btnSetZero
            // 
            resources.ApplyResources(this.btnSetZero, "btnSetZero");
            this.btnSetZero.Name = "btnSetZero";
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.UseCompatibleTextRendering = true;
            // 
            // lblPVUnit
            // 
            resources.ApplyResources(this.lblPVUnit, "lblPVUnit");
            this.lblPVUnit.Name = "lblPVUnit";
            // 
            // lblPercentRangeUnit
            // 
            resources.ApplyResources(this.lblPercentRangeUnit, "lblPercentRangeUnit");
            this.lblPercentRangeUnit.Name = "lblPercentRangeUnit";
            // 
            // lblCurrentUnit
            // 
            resources.ApplyResources(this.lblCurrentUnit, "lblCurrentUnit");
            this.lblCurrentUnit.Name = "lblCurrentUnit";
            // 
            // SecondStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCurrentUnit);
            this.Controls.Add(this.lblPercentRangeUnit);
            this.Controls.Add(this.lblPVUnit);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnSetZero);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCurrent);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPercentRange);
            this.Controls.Add(this.lblPV);
            this.Controls.Add(this.txtPV);
            this.Name = "SecondStep";
            ((System.ComponentModel.ISupportInitialize)(this.txtPV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPercentRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrent.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CommonControls.TextBox txtPV;
        private System.Windows.Forms.Label lblPV;
        private System.Windows.Forms.Label label1;
        private CommonControls.TextBox txtPercentRange;
        private System.Windows.Forms.Label label2;
        private CommonControls.TextBox txtCurrent;
        private DevExpress.XtraEditors.SimpleButton btnSetZero;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblPVUnit;
        private System.Windows.Forms.Label lblPercentRangeUnit;
        private System.Windows.Forms.Label lblCurrentUnit;
    }
}
