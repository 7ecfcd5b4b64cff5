/*
 * A Windows Forms panel with lower and upper pressure bounds and a unit picker in one captioned
 * group, with captions taken from resources. The constructor builds the controls, then passes each
 * editor with a model property to extension helpers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZaltaTor.Extensions;
using ZaltaTor.Models;

namespace ZaltaTor.Views
{
    public class BasicParametersView : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TextBox pressureEndText;
        private System.Windows.Forms.TextBox pressureStartText;
        private System.Windows.Forms.Label unitLabel;
        private System.Windows.Forms.Label pressureEndLabel;
        private System.Windows.Forms.Label pressureStartLabel;
        private DevExpress.XtraEditors.LookUpEdit unitLookUp;

        #region Constructor
        public BasicParametersView(BasicParametersModel model)
        {
            InitializeComponent();

            // The editors exist only after InitializeComponent, so these calls must follow it.
            pressureStartText.TextBinding(model.PressureStartText);
            pressureEndText.TextBinding(model.PressureEndText);
            unitLookUp.LookUpEditBinding(model.PressureUnit);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and initialization stay suspended while properties are set and resume at the end,
        /// so the controls settle once.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.pressureEndText = new System.Windows.Forms.TextBox();
            this.pressureStartText = new System.Windows.Forms.TextBox();
            this.unitLabel = new System.Windows.Forms.Label();
            this.pressureEndLabel = new System.Windows.Forms.Label();
            this.pressureStartLabel = new System.Windows.Forms.Label();
            this.unitLookUp = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unitLookUp.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.unitLookUp);
            this.groupControl1.Controls.Add(this.pressureEndText);
            this.groupControl1.Controls.Add(this.pressureStartText);
            this.groupControl1.Controls.Add(this.unitLabel);
            this.groupControl1.Controls.Add(this.pressureEndLabel);
            this.groupControl1.Controls.Add(this.pressureStartLabel);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(290, 108);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = ZaltaTor.Properties.Resources.BasicParameters;
            // 
            // pressureEndText
            // 
            this.pressureEndText.Location = new System.Drawing.Point(175, 55);
            this.pressureEndText.Name = "pressureEndText";
            this.pressureEndText.Size = new System.Drawing.Size(110, 20);
            this.pressureEndText.TabIndex = 4;
            // 
            // pressureStartText
            // 
            this.pressureStartText.Location = new System.Drawing.Point(175, 29);
            this.pressureStartText.Name = "pressureStartText";
            this.pressureStartText.Size = new System.Drawing.Size(110, 20);
            this.pressureStartText.TabIndex = 3;
            // 
            // unitLabel
            // 
            this.unitLabel.AutoSize = true;
            this.unitLabel.Location = new System.Drawing.Point(5, 84);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(59, 13);
            this.unitLabel.TabIndex = 2;
            this.unitLabel.Text = ZaltaTor.Properties.Resources.Unit;
            // 
            // pressureEndLabel
            // 
            this.pressureEndLabel.AutoSize = true;
            this.pressureEndLabel.Location = new System.Drawing.Point(5, 58);
            this.pressureEndLabel.Name = "pressureEndLabel";
            this.pressureEndLabel.Size = new System.Drawing.Size(152, 13);
            this.pressureEndLabel.TabIndex = 1;
            this.pressureEndLabel.Text = ZaltaTor.Properties.Resources.BasicUpperRange;
            // 
            // pressureStartLabel
            // 
            this.pressureStartLabel.AutoSize = true;
            this.pressureStartLabel.Location = new System.Drawing.Point(5, 32);
            this.pressureStartLabel.Name = "pressureStartLabel";
            this.pressureStartLabel.Size = new System.Drawing.Size(164, 13);
            this.pressureStartLabel.TabIndex = 0;
            this.pressureStartLabel.Text = ZaltaTor.Properties.Resources.BasicLowerRange;
            // 
            // unitLookUp
            // 
            this.unitLookUp.Location = new System.Drawing.Point(175, 81);
            this.unitLookUp.Name = "unitLookUp";
            this.unitLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.unitLookUp.Size = new System.Drawing.Size(110, 20);
            this.unitLookUp.TabIndex = 5;
            // 
            // BasicParametersView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "BasicParametersView";
            this.Size = new System.Drawing.Size(296, 114);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unitLookUp.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
