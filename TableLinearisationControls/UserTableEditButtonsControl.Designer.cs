namespace TableLinearisationControls
{
    partial class UserTableEditButtonsControl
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
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnReadFromDevice = new DevExpress.XtraEditors.SimpleButton();
            this.btnWriteToDevice = new DevExpress.XtraEditors.SimpleButton();
            this.btnInsert = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnSort = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpen = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnReadFromDevice);
            this.pnlButtons.Controls.Add(this.btnWriteToDevice);
            this.pnlButtons.Controls.Add(this.btnInsert);
            this.pnlButtons.Controls.Add(this.btnRemove);
            this.pnlButtons.Controls.Add(this.btnSort);
            this.pnlButtons.Controls.Add(this.btnNew);
            this.pnlButtons.Controls.Add(this.btnOpen);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(134, 320);
            this.pnlButtons.TabIndex = 0;
            this.pnlButtons.WrapContents = false;
            // 
            // btnReadFromDevice
            // 
            this.btnReadFromDevice.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnReadFromDevice.Name = "btnReadFromDevice";
            this.btnReadFromDevice.Size = new System.Drawing.Size(120, 28);
            this.btnReadFromDevice.TabIndex = 0;
            this.btnReadFromDevice.Text = "Read from device";
            // 
            // btnWriteToDevice
            // 
            this.btnWriteToDevice.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.btnWriteToDevice.Name = "btnWriteToDevice";
            this.btnWriteToDevice.Size = new System.Drawing.Size(120, 28);
            this.btnWriteToDevice.TabIndex = 1;
            this.btnWriteToDevice.Text = "Write to device";
            // 
            // btnInsert
            // 
            this.btnInsert.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(120, 28);
            this.btnInsert.TabIndex = 2;
            this.btnInsert.Text = "Insert point";
            // 
            // btnRemove
            // 
            this.btnRemove.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(120, 28);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Remove point";
            // 
            // btnSort
            // 
            this.btnSort.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(120, 28);
            this.btnSort.TabIndex = 4;
            this.btnSort.Text = "Sort";
            // 
            // btnNew
            // 
            this.btnNew.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(120, 28);
            this.btnNew.TabIndex = 5;
            this.btnNew.Text = "New table";
            // 
            // btnOpen
            // 
            this.btnOpen.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(120, 28);
            this.btnOpen.TabIndex = 6;
            this.btnOpen.Text = "Open...";
            // 
            // btnSave
            // 
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 28);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save...";
            // 
            // UserTableEditButtonsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlButtons);
            this.Name = "UserTableEditButtonsControl";
            this.Size = new System.Drawing.Size(134, 320);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnReadFromDevice;
        private DevExpress.XtraEditors.SimpleButton btnWriteToDevice;
        private DevExpress.XtraEditors.SimpleButton btnInsert;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnSort;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnOpen;
        private DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
