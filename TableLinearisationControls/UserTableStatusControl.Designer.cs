namespace TableLinearisationControls
{
    partial class UserTableStatusControl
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
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblStatusInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblDimensions = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblStatus.Location = new System.Drawing.Point(3, 3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(555, 20);
            this.lblStatus.TabIndex = 0;
            // 
            // lblStatusInfo
            // 
            this.lblStatusInfo.AutoSize = false;
            this.lblStatusInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatusInfo.Location = new System.Drawing.Point(3, 23);
            this.lblStatusInfo.Name = "lblStatusInfo";
            this.lblStatusInfo.Size = new System.Drawing.Size(555, 68);
            this.lblStatusInfo.TabIndex = 1;
            // 
            // lblDimensions
            // 
            this.lblDimensions.AutoSize = false;
            this.lblDimensions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblDimensions.Location = new System.Drawing.Point(3, 91);
            this.lblDimensions.Name = "lblDimensions";
            this.lblDimensions.Size = new System.Drawing.Size(555, 20);
            this.lblDimensions.TabIndex = 2;
            // 
            // UserTableStatusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblStatusInfo);
            this.Controls.Add(this.lblDimensions);
            this.Controls.Add(this.lblStatus);
            this.Name = "UserTableStatusControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(561, 114);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl lblStatusInfo;
        private DevExpress.XtraEditors.LabelControl lblDimensions;
    }
}
