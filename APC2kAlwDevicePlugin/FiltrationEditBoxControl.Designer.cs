using System.Windows.Forms;
using CommonControls;
using DevExpress.XtraEditors;

namespace APC2kAlwDevicePlugin
{
    partial class FiltrationEditBoxControl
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.filtrationTextBox = new CommonControls.TextBox();
            this.filtrationTextBox.Properties.BeginInit();
            this.SuspendLayout();
            // 
            // filtrationTextBox
            // 
            this.filtrationTextBox.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filtrationTextBox.IsChangedColor = System.Drawing.Color.Yellow;
            this.filtrationTextBox.IsNotValidColor = System.Drawing.Color.Red;
            this.filtrationTextBox.Location = new System.Drawing.Point(15, 21);
            this.filtrationTextBox.Name = "filtrationTextBox";
            this.filtrationTextBox.ReadOnly = false;
            this.filtrationTextBox.Size = new System.Drawing.Size(238, 20);
            this.filtrationTextBox.TabIndex = 4;
            this.filtrationTextBox.EditValueChanged += new System.EventHandler(this.filtrationTextBox_EditValueChanged);
            // 
            // FiltrationEditBoxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.filtrationTextBox);
            this.Name = "FiltrationEditBoxControl";
            this.Size = new System.Drawing.Size(275, 62);
            this.Resize += new System.EventHandler(this.FiltrationEditBoxControl_Resize);
            this.filtrationTextBox.Properties.EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private CommonControls.TextBox filtrationTextBox;
    }
}
