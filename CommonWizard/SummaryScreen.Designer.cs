namespace CommonWizard
{
    partial class SummaryScreen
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
            this.lblSummary = new DevExpress.XtraEditors.LabelControl();
            this.lvTable = new System.Windows.Forms.ListView();
            this.colKey = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSize = false;
            this.lblSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSummary.Location = new System.Drawing.Point(0, 0);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Padding = new System.Windows.Forms.Padding(3);
            this.lblSummary.Size = new System.Drawing.Size(460, 48);
            this.lblSummary.TabIndex = 0;
            // 
            // lvTable
            // 
            this.lvTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colKey,
            this.colValue});
            this.lvTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTable.FullRowSelect = true;
            this.lvTable.GridLines = true;
            this.lvTable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvTable.Location = new System.Drawing.Point(0, 48);
            this.lvTable.Name = "lvTable";
            this.lvTable.Size = new System.Drawing.Size(460, 200);
            this.lvTable.TabIndex = 1;
            this.lvTable.View = System.Windows.Forms.View.Details;
            this.lvTable.Resize += new System.EventHandler(this.lvTable_Resize);
            // 
            // colKey
            // 
            this.colKey.Width = 228;
            // 
            // colValue
            // 
            this.colValue.Width = 228;
            // 
            // SummaryScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvTable);
            this.Controls.Add(this.lblSummary);
            this.Name = "SummaryScreen";
            this.Size = new System.Drawing.Size(460, 248);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblSummary;
        private System.Windows.Forms.ListView lvTable;
        private System.Windows.Forms.ColumnHeader colKey;
        private System.Windows.Forms.ColumnHeader colValue;
    }
}
