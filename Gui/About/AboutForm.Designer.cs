using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Gui.About
{
    partial class AboutForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.btnOk = new System.Windows.Forms.Button();
            this.lblInstalledPlugins = new System.Windows.Forms.Label();
            this.lbxPlugins = new System.Windows.Forms.ListBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.leftText = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblInstalledPlugins
            // 
            resources.ApplyResources(this.lblInstalledPlugins, "lblInstalledPlugins");
            this.lblInstalledPlugins.Name = "lblInstalledPlugins";
            // 
            // lbxPlugins
            // 
            resources.ApplyResources(this.lbxPlugins, "lbxPlugins");
            this.lbxPlugins.FormattingEnabled = true;
            this.lbxPlugins.Name = "lbxPlugins";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // leftText
            // 
            resources.ApplyResources(this.leftText, "leftText");
            this.leftText.Name = "leftText";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.leftText);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbxPlugins);
            this.Controls.Add(this.lblInstalledPlugins);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        /// <summary>
        /// Кнопка закрытия формы
        /// </summary>
        private Button btnOk;
        /// <summary>
        /// Надпись над списком установленных плагинов
        /// </summary>
        private Label lblInstalledPlugins;
        /// <summary>
        /// На этот списко добавляются сторонние плагины
        /// </summary>
        private ListBox lbxPlugins;
        /// <summary>
        /// Картинка с логотипом компании
        /// </summary>
        private PictureBox pictureBox1;
        /// <summary>
        /// Текст с инфой о программе
        /// </summary>
        private Label leftText;
        /// <summary>
        /// Описание компании
        /// </summary>
        private LabelControl labelControl1;

        #endregion
    }
}
