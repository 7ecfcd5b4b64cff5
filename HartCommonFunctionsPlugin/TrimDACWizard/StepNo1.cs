/*
 * Shows the first page of the DAC trim wizard: a user control holding one word-wrapping label,
 * whose text and layout come from the form's resources.
 */
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.Utils;


namespace HartCommonFunctionsPlugin.TrimDACWizard
{
    public class StepNo1 : DevExpress.XtraEditors.XtraUserControl, IStepNo1View
    {
        #region Initializations
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepNo1));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl1.Name = "labelControl1";
            // 
            // StepNo1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Name = "StepNo1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public StepNo1()
        {
            InitializeComponent();
            // Fill docking lets the page take the whole area the wizard gives it.
            Dock = DockStyle.Fill;
        }
    }
}
