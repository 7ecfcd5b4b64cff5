/*
 * Builds a fixed-size tool window from five hand-placed controls: two right-aligned value labels,
 * two unit labels beside them and an on-top check box. All four labels share one 20-point bold
 * font. The form's own events are raised again as the ISeparateView events, and SeparatePresenter
 * sets the values through the property setters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Extensions;

namespace HartProcessVariablePlugin
{
    /// <summary>
    /// A small window with the loop current and PV in large digits, which can stay on top of other
    /// windows.
    /// </summary>
    public class SeparateView : Form, ISeparateView
    {
        private readonly Label labelCurrent = new Label();
        private readonly Label labelPV = new Label();
        private readonly Label labelCurrentUnit = new Label();
        private readonly Label labelPVUnit = new Label();
        private readonly CheckBox checkOnTop = new CheckBox();

        /// <summary>
        /// The layout is fixed in pixels inside a 300 by 125 client area: values end at x = 210 and
        /// units start at x = 215, on rows at y = 10 and y = 50.
        /// </summary>
        public SeparateView()
        {
            Text = Resources.Resource.ProcessVariables;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(300, 125);
            var font = new Font(FontFamily.GenericSansSerif, 20F, FontStyle.Bold);
            labelCurrent.SetBounds(10, 10, 200, 36); labelCurrent.Font = font; labelCurrent.TextAlign = ContentAlignment.MiddleRight;
            labelCurrentUnit.SetBounds(215, 10, 80, 36); labelCurrentUnit.Font = font;
            labelPV.SetBounds(10, 50, 200, 36); labelPV.Font = font; labelPV.TextAlign = ContentAlignment.MiddleRight;
            labelPVUnit.SetBounds(215, 50, 80, 36); labelPVUnit.Font = font;
            checkOnTop.SetBounds(10, 95, 150, 20); checkOnTop.Text = "On top";
            Controls.AddRange(new Control[] { labelCurrent, labelCurrentUnit, labelPV, labelPVUnit, checkOnTop });

            // These handlers pass the form itself as the sender, not the inner control.
            Load += (sender, e) => OnLoad?.Invoke(this, e);
            FormClosed += (sender, e) => OnClose?.Invoke(this, e);
            checkOnTop.Click += (sender, e) => OnCheckOnTop?.Invoke(this, e);
        }

        /// <summary>
        /// It is declared new because Form already has a protected OnLoad method, which this event
        /// hides inside this class.
        /// </summary>
        public new event EventHandler OnLoad;
        public event EventHandler OnClose;
        public event EventHandler OnCheckOnTop;

        public string CurrentValue { set { Set(labelCurrent, value); } }
        public string PVValue { set { Set(labelPV, value); } }
        public string CurrentUnit { set { Set(labelCurrentUnit, value); } }
        public string PVUnit { set { Set(labelPVUnit, value); } }

        /// <summary>
        /// Setting OnTop also sets the check box, so both stay in step. SeparatePresenter flips
        /// OnTop on each click of the box.
        /// </summary>
        public bool OnTop
        {
            get { return TopMost; }
            set
            {
                TopMost = value;
                checkOnTop.Checked = value;
            }
        }

        /// <summary>
        /// The values are shown greyed while no continuous reading runs.
        /// </summary>
        public bool ContinousReadingIsInactive
        {
            set
            {
                this.Sync(f => labelCurrent.Enabled = labelPV.Enabled = !value);
            }
        }

        public new void Close()
        {
            this.Sync(f => base.Close());
        }

        /// <summary>
        /// Updates that arrive after the form is disposed are dropped instead of touching its
        /// labels.
        /// </summary>
        private void Set(Label label, string text)
        {
            if (!IsDisposed)
                this.Sync(f => label.Text = text);
        }
    }
}
