namespace StatusCheckBoxList
{
    partial class StatusCheckBoxList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkedListBox1 = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Appearance.BackColor = global::System.Drawing.SystemColors.Control;
            this.checkedListBox1.Appearance.Options.UseBackColor = true;
            this.checkedListBox1.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.checkedListBox1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox1.Enabled = false;
            this.checkedListBox1.Location = new global::System.Drawing.Point(2, 22);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new global::System.Drawing.Size(225, 372);
            this.checkedListBox1.TabIndex = 0;
            this.checkedListBox1.Tag = "";
            // 
            // groupBox1
            // 
            this.groupBox1.AppearanceCaption.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.AppearanceCaption.Options.UseFont = true;
            this.groupBox1.Controls.Add(this.checkedListBox1);
            this.groupBox1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new global::System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new global::System.Drawing.Size(229, 396);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.Text = "groupBox1";
            // 
            // StatusCheckBoxList
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "StatusCheckBoxList";
            this.Size = new global::System.Drawing.Size(229, 396);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBox1;
        private DevExpress.XtraEditors.GroupControl groupBox1;
    }
}
