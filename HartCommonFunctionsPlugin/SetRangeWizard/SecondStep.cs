/*
 * User control for the second set-range page. It shows PV with its unit, loop current, percent of
 * range, a coloured status line and one button. Callers may set values from a worker thread: each
 * value setter first waits on a manual-reset event that InitLayout sets, then uses Invoke to move
 * the assignment onto the control's UI thread when required. The button's Click is exposed as
 * SetValuesClicked.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ConvertersLib;
using System.Drawing;

namespace HartCommonFunctionsPlugin.SetRangeWizard
{
    public partial class SecondStep : DevExpress.XtraEditors.XtraUserControl, ISecondStep
    {
        delegate void SetText(string text, Color color);
        delegate void SetTxtHandler(string txt, CommonControls.TextBox box);
        delegate void SetLabelHandler(string txt, System.Windows.Forms.Label lbl);        
        /// <summary>
        /// Starts unsignalled and is set in InitLayout. Until then, the PV, PVUnit, Current and
        /// PercentRange setters block their caller.
        /// </summary>
        ManualResetEvent reset;
        public SecondStep()
        {
            InitializeComponent();
            reset = new ManualResetEvent(false);
            this.Dock = DockStyle.Fill;
        }
        protected override void InitLayout()
        {
	        base.InitLayout();
            // Set after the base layout has run. Being manual-reset, it stays set, so every later
            // setter passes straight through.
            reset.Set();
        }

        private void SetValue(string txt, CommonControls.TextBox box)
        {
            box.Text = txt;
        }

        private void SetLabelValue(string txt, System.Windows.Forms.Label lbl)
        {
            lbl.Text = txt;
        }

        public string PV
        {
            set
            {
                this.reset.WaitOne();
                // Off the UI thread, the text goes through SetValue on the UI thread.
                // Control.Invoke waits until that assignment has finished.
                if (this.txtPV.InvokeRequired)
                {
                    this.txtPV.Invoke(new SetTxtHandler(this.SetValue), new object[] { value, this.txtPV });
                }
                else
                {
                    this.txtPV.Text = value;
                }
            }
        }

        public string PVUnit
        {
            set
            {
                this.reset.WaitOne();
                if (this.lblPVUnit.InvokeRequired)
                {
                    this.lblPVUnit.Invoke(new SetLabelHandler(this.SetLabelValue), new object[] { value, this.lblPVUnit });
                }
                else
                {
                    this.SetLabelValue(value, this.lblPVUnit);
                }
            }
        }

        public string Current
        {
            set
            {
                this.reset.WaitOne();               
                if (this.txtCurrent.InvokeRequired)
                {
                    this.txtCurrent.Invoke(new SetTxtHandler(this.SetValue), new object[] { value, this.txtCurrent });
                }
                else
                {
                    this.txtCurrent.Text = value;
                }
            }
        }

        public string PercentRange
        {            
            set
            {
                this.reset.WaitOne();
                if (this.txtPercentRange.InvokeRequired)
                {
                    this.txtPercentRange.Invoke(new SetTxtHandler(this.SetValue), new object[] { value, this.txtPercentRange });
                }
                else
                {
                    this.txtPercentRange.Text = value;
                }
            }
        }

        /// <summary>
        /// Custom add and remove forward subscribers straight to btnSetZero.Click, so the sender
        /// that handlers receive is the button itself.
        /// </summary>
        public event EventHandler SetValuesClicked
        {
            add { this.btnSetZero.Click += value; }
            remove { this.btnSetZero.Click -= value; }
        }

        /// <summary>
        /// Unlike the value setters, this does not wait for layout. It sets text and colour
        /// together, going through SetTxT when called off the UI thread.
        /// </summary>
        public void SetStatusInfo(string txt, Color color)
        {
            if (this.lblStatus.InvokeRequired)
            {
                this.lblStatus.Invoke(new SetText(this.SetTxT), new object[] { txt, color });
            }
            else
            {
                this.lblStatus.Text = txt;
                this.lblStatus.ForeColor = color;
            }
        }

        private void SetTxT(string text, Color color)
        {
            this.lblStatus.Text = text;
            this.lblStatus.ForeColor = color;
        }

        /// <summary>
        /// Assigned directly with no thread check. The presenter sets both this and Description in
        /// its constructor, on the thread that creates the control.
        /// </summary>
        public string BtnSetText 
        {
            set { this.btnSetZero.Text = value; }
        }

        public string Description 
        {
            set { this.lblInfo.Text = value; }
        }
    }
}
