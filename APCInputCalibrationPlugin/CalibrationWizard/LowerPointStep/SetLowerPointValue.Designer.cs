namespace APCInputCalibrationPlugin.CalibrationWizard.LowerPointStep
{
    partial class SetLowerPointValue
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label           lblCurrentPvValue;
        private System.Windows.Forms.TextBox         tbxCurrentPvValue;
        private System.Windows.Forms.Label           lblNewPvValue;
        private CommonControls.TextBox               tbxNewPvValue;
        private System.Windows.Forms.Label           lblCurrentPvUnitCode;
        private CommonControls.MyLookUpEdit          cbxNewPvUnitCode;
        private System.Windows.Forms.BindingSource   bindingSourceUnitCodes;
        private System.Windows.Forms.BindingSource   dataSetBindingSource;
        private DevExpress.XtraEditors.SimpleButton  btnSetNewPvValue;
        private System.Windows.Forms.PictureBox pictureBox1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetLowerPointValue));
            this.lblCurrentPvValue = new System.Windows.Forms.Label();
            this.tbxCurrentPvValue = new System.Windows.Forms.TextBox();
            this.lblNewPvValue = new System.Windows.Forms.Label();
            this.tbxNewPvValue = new CommonControls.TextBox();
            this.lblCurrentPvUnitCode = new System.Windows.Forms.Label();
            this.cbxNewPvUnitCode = new CommonControls.MyLookUpEdit();
            this.btnSetNewPvValue = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bindingSourceUnitCodes = new System.Windows.Forms.BindingSource();
            this.dataSetBindingSource = new System.Windows.Forms.BindingSource();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNewPvValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNewPvUnitCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUnitCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCurrentPvValue
            // 
            resources.ApplyResources(this.lblCurrentPvValue, "lblCurrentPvValue");
            this.lblCurrentPvValue.Name = "lblCurrentPvValue";
            // 
            // tbxCurrentPvValue
            // 
            resources.ApplyResources(this.tbxCurrentPvValue, "tbxCurrentPvValue");
            this.tbxCurrentPvValue.Name = "tbxCurrentPvValue";
            this.tbxCurrentPvValue.ReadOnly = true;
            // 
            // lblNewPvValue
            // 
            resources.ApplyResources(this.lblNewPvValue, "lblNewPvValue");
            this.lblNewPvValue.Name = "lblNewPvValue";
            // 
            // tbxNewPvValue
            // 
            resources.ApplyResources(this.tbxNewPvValue, "tbxNewPvValue");
            this.tbxNewPvValue.IsChanged = false;
            this.tbxNewPvValue.IsChangedColor = System.Drawing.Color.Yellow;
            this.tbxNewPvValue.IsNotValid = false;
            this.tbxNewPvValue.IsNotValidColor = System.Drawing.Color.Red;
            this.tbxNewPvValue.Name = "tbxNewPvValue";
            this.tbxNewPvValue.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbxNewPvValue.Properties.Appearance.BackColor")));
            this.tbxNewPvValue.Properties.Appearance.Options.UseBackColor = true;
            this.tbxNewPvValue.ReadOnly = false;
            // 
            // lblCurrentPvUnitCode
            // 
            resources.ApplyResources(this.lblCurrentPvUnitCode, "lblCurrentPvUnitCode");
            this.lblCurrentPvUnitCode.Name = "lblCurrentPvUnitCode";
            // 
            // cbxNewPvUnitCode
            // 
            this.cbxNewPvUnitCode.IsChanged = false;
            this.cbxNewPvUnitCode.IsChangedColor = System.Drawing.Color.Yellow;
            this.cbxNewPvUnitCode.IsNotValid = false;
            this.cbxNewPvUnitCode.IsNotValidColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cbxNewPvUnitCode, "cbxNewPvUnitCode");
            this.cbxNewPvUnitCode.Name = "cbxNewPvUnitCode";
            this.cbxNewPvUnitCode.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbxNewPvUnitCode.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cbxNewPvUnitCode.Properties.Appearance.BackColor")));
            this.cbxNewPvUnitCode.Properties.Appearance.Options.UseBackColor = true;
            this.cbxNewPvUnitCode.Properties.AutoSearchColumnIndex = 1;
            this.cbxNewPvUnitCode.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cbxNewPvUnitCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxNewPvUnitCode.Properties.Buttons"))))});
            this.cbxNewPvUnitCode.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("cbxNewPvUnitCode.Properties.Columns"))), ((string)(resources.GetObject("cbxNewPvUnitCode.Properties.Columns1"))))});
            this.cbxNewPvUnitCode.Properties.DataSource = this.bindingSourceUnitCodes;
            this.cbxNewPvUnitCode.Properties.DisplayMember = "Name";
            this.cbxNewPvUnitCode.Properties.HideSelection = false;
            this.cbxNewPvUnitCode.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.cbxNewPvUnitCode.Properties.ShowFooter = false;
            this.cbxNewPvUnitCode.Properties.ShowHeader = false;
            this.cbxNewPvUnitCode.Properties.ValueMember = "Name";
            // 
            // btnSetNewPvValue
            // 
            resources.ApplyResources(this.btnSetNewPvValue, "btnSetNewPvValue");
            this.btnSetNewPvValue.Name = "btnSetNewPvValue";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::APCInputCalibrationPlugin.Properties.Resources.zero;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.InitialImage = global::APCInputCalibrationPlugin.Properties.Resources.zero;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // bindingSourceUnitCodes
            // 
            this.bindingSourceUnitCodes.DataMember = "UnitsCodesValues";
            this.bindingSourceUnitCodes.DataSource = this.dataSetBindingSource;
            // 
            // dataSetBindingSource
            // 
            this.dataSetBindingSource.DataSource = typeof(APCInputCalibrationPlugin.CalibrationWizard.LowerPointStep.LookUpDataSet);
            // 
            // SetLowerPointValue
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnSetNewPvValue);
            this.Controls.Add(this.cbxNewPvUnitCode);
            this.Controls.Add(this.lblCurrentPvUnitCode);
            this.Controls.Add(this.tbxNewPvValue);
            this.Controls.Add(this.lblNewPvValue);
            this.Controls.Add(this.tbxCurrentPvValue);
            this.Controls.Add(this.lblCurrentPvValue);
            this.Name = "SetLowerPointValue";
            ((System.ComponentModel.ISupportInitialize)(this.tbxNewPvValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNewPvUnitCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUnitCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
