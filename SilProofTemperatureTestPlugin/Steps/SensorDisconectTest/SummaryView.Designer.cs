namespace SilProofTemperatureTestPlugin.Steps.SensorDisconectTest
{
    partial class SummaryView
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
            this.pictConnection = new System.Windows.Forms.PictureBox();
            this.lvAlerts = new System.Windows.Forms.ListView();
            this.colCircuit = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.lblDescription = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // pictConnection
            // 
            this.pictConnection.Location = new System.Drawing.Point(8, 8);
            this.pictConnection.Name = "pictConnection";
            this.pictConnection.Size = new System.Drawing.Size(160, 160);
            this.pictConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictConnection.TabIndex = 0;
            this.pictConnection.TabStop = false;
            // 
            // lvAlerts
            // 
            this.lvAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAlerts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCircuit,
            this.colValue});
            this.lvAlerts.FullRowSelect = true;
            this.lvAlerts.GridLines = true;
            this.lvAlerts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvAlerts.HideSelection = false;
            this.lvAlerts.Location = new System.Drawing.Point(176, 48);
            this.lvAlerts.MultiSelect = false;
            this.lvAlerts.Name = "lvAlerts";
            this.lvAlerts.Size = new System.Drawing.Size(276, 120);
            this.lvAlerts.TabIndex = 1;
            this.lvAlerts.View = System.Windows.Forms.View.Details;
            // 
            // colCircuit
            // 
            this.colCircuit.Width = 160;
            // 
            // colValue
            // 
            this.colValue.Width = 110;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                        this.lblDescription.Location = new System.Drawing.Point(176, 8);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(276, 34);
            this.lblDescription.TabIndex = 2;
            // 
            // SummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lvAlerts);
            this.Controls.Add(this.pictConnection);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "SummaryView";
            this.Size = new System.Drawing.Size(460, 206);
            ((System.ComponentModel.ISupportInitialize)(this.pictConnection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pictConnection;
        private System.Windows.Forms.ListView lvAlerts;
        private System.Windows.Forms.ColumnHeader colCircuit;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.Label lblDescription;
    }
}
