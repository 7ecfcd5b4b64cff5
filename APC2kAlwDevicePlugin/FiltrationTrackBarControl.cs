/*
 * Wraps a track bar so that each position selects one entry of a string list, shows that entry
 * with a resource suffix in a label, and reports the raw position as a byte through
 * FiltrationChange. The position range runs from Min through Min plus the list length minus one,
 * and both the Min and Values setters recompute the maximum. Two state setters color the bar and
 * copy that color to the two end labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using APC2kAlwDevicePlugin.Properties;
using CommonControls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace APC2kAlwDevicePlugin
{
    public class FiltrationTrackBarControl : XtraUserControl, IFiltrationControl
    {
        private IContainer components;
        private TrackBarControl trackBarControl1;
        private LabelControl preciselyLabel;
        private LabelControl labelControl1;
        private LabelControl quicklyLabel;
        /// <summary>
        /// The default eight entries fit the designer maximum of 7 with a minimum of 0; duplicate
        /// entries are fine because lookup is by position.
        /// </summary>
        private string[] _values = new[] { "16", "20", "90", "100", "120", "120", "150", "230" };

        public FiltrationTrackBarControl()
        {
            InitializeComponent();
        }

        public event EventHandler<ObjectEventArgs> FiltrationChange;

        public Byte Filtration
        {
            // Returns the raw bar position, not the mapped list entry; the cast keeps only the low
            // eight bits of a position above 255.
            get { return (Byte)trackBarControl1.Value; }
            set { trackBarControl1.Value = value; }
        }
        
        public bool IsChanged
        {
            set
            {
                // Whichever of IsChanged or IsNotValid is set last decides the color, so setting
                // either to false clears the color even if the other was set to true.
                trackBarControl1.BackColor = value ? Color.Yellow : Color.Transparent;
                SetLabelsColor();
            }
        }
        
        public bool IsNotValid
        {
            set
            {
                trackBarControl1.BackColor = value ? Color.Red : Color.Transparent;
                SetLabelsColor();
            }
        }

        private void SetLabelsColor()
        {
            quicklyLabel.BackColor = trackBarControl1.BackColor;
            preciselyLabel.BackColor = trackBarControl1.BackColor;
        }

        public FiltrationControlType ControlType { 
            get { return FiltrationControlType.TrackBar;}
            set {} 
        }

        [Localizable(true)]
        [Category("Customize")]
        public string QuicklyLabel
        {
            get { return quicklyLabel.Text; }
            set { quicklyLabel.Text = value; }
        }

        [Localizable(true)]
        [Category("Customize")]
        public string PreciselyLabel
        {
            get { return preciselyLabel.Text; }
            set { preciselyLabel.Text = value; }
        }

        [Localizable(false)]
        [Category("Customize")]
        public Int32 Min 
        { 
            get { return trackBarControl1.Properties.Minimum; }
            set
            {
                trackBarControl1.Properties.Minimum = value;
                // Shifting Min moves the whole range; with eight values and Min 1, the range
                // becomes 1 to 8.
                trackBarControl1.Properties.Maximum = value + _values.Length - 1;
            }
        }

        [Localizable(false)]
        [Category("Customize")]
        public string[] Values
        {
            get { return _values; }
            set
            {
                _values = value;
                // Keeps the current minimum and fits the range to the new length; an empty array
                // makes the maximum one below the minimum.
                trackBarControl1.Properties.Maximum = trackBarControl1.Properties.Minimum + _values.Length - 1;
            }
        }

        private void trackBarControl1_EditValueChanged(object sender, EventArgs e)
        {
            // Position minus Min gives the list index; for example, Min 1 and position 3 give
            // index 2, which is "90" in the default list.
            Int32 index = trackBarControl1.Value - Min;
            labelControl1.Text = _values[index] + Resource.FiltrationTrackBarControl_trackBarControl1_EditValueChanged__ms;
            if (FiltrationChange != null)
            {
                FiltrationChange(sender, new ObjectEventArgs(Filtration));
            }
        }

        public object Tag
        {
            get
            {
                return trackBarControl1.Tag;
            }
            set
            {
                // The same object goes to the bar and all three labels; the getter reads only the
                // bar's tag.
                trackBarControl1.Tag = value;
                labelControl1.Tag = value;
                preciselyLabel.Tag = value;
                quicklyLabel.Tag = value;
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FiltrationTrackBarControl));
            this.trackBarControl1 = new DevExpress.XtraEditors.TrackBarControl();
            this.preciselyLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.quicklyLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBarControl1
            // 
            resources.ApplyResources(this.trackBarControl1, "trackBarControl1");
            this.trackBarControl1.Name = "trackBarControl1";
            this.trackBarControl1.Properties.AccessibleDescription = resources.GetString("trackBarControl1.Properties.AccessibleDescription");
            this.trackBarControl1.Properties.AccessibleName = resources.GetString("trackBarControl1.Properties.AccessibleName");
            this.trackBarControl1.Properties.Maximum = 7;
            this.trackBarControl1.Properties.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("trackBarControl1.Properties.Orientation")));
            this.trackBarControl1.EditValueChanged += new System.EventHandler(this.trackBarControl1_EditValueChanged);
            // 
            // preciselyLabel
            // 
            resources.ApplyResources(this.preciselyLabel, "preciselyLabel");
            this.preciselyLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("preciselyLabel.Appearance.DisabledImage")));
            this.preciselyLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("preciselyLabel.Appearance.GradientMode")));
            this.preciselyLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("preciselyLabel.Appearance.HoverImage")));
            this.preciselyLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("preciselyLabel.Appearance.Image")));
            this.preciselyLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("preciselyLabel.Appearance.PressedImage")));
            this.preciselyLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.preciselyLabel.Name = "preciselyLabel";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // quicklyLabel
            // 
            resources.ApplyResources(this.quicklyLabel, "quicklyLabel");
            this.quicklyLabel.Name = "quicklyLabel";
            // 
            // FiltrationTrackBarControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.preciselyLabel);
            this.Controls.Add(this.quicklyLabel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.trackBarControl1);
            this.Name = "FiltrationTrackBarControl";
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
