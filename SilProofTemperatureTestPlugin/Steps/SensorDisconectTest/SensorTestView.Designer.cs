namespace SilProofTemperatureTestPlugin.Steps.SensorDisconectTest
{
    partial class SensorTestView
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
            this.lvCircuits = new System.Windows.Forms.ListView();
            this.colCircuit = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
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
            // lvCircuits
            // 
            this.lvCircuits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCircuits.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCircuit,
            this.colStatus});
            this.lvCircuits.FullRowSelect = true;
            this.lvCircuits.GridLines = true;
            this.lvCircuits.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvCircuits.HideSelection = false;
            this.lvCircuits.Location = new System.Drawing.Point(176, 8);
            this.lvCircuits.MultiSelect = false;
            this.lvCircuits.Name = "lvCircuits";
            this.lvCircuits.Size = new System.Drawing.Size(276, 120);
            this.lvCircuits.TabIndex = 1;
            this.lvCircuits.View = System.Windows.Forms.View.Details;
            // 
            // colCircuit
            // 
            this.colCircuit.Width = 160;
            // 
            // colStatus
            // 
            this.colStatus.Width = 110;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblMessage.Location = new System.Drawing.Point(176, 134);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(276, 34);
            this.lblMessage.TabIndex = 2;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(8, 174);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 24);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            // 
            // SensorTestView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lvCircuits);
            this.Controls.Add(this.pictConnection);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "SensorTestView";
            this.Size = new System.Drawing.Size(460, 206);
            ((System.ComponentModel.ISupportInitialize)(this.pictConnection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pictConnection;
        private System.Windows.Forms.ListView lvCircuits;
        private System.Windows.Forms.ColumnHeader colCircuit;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnStart;
    }
}
