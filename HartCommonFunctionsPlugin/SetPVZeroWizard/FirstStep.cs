/*
 * Shows the primary variable's measured value, its unit code and a status text, and passes clicks
 * on the set-to-zero button to subscribers of SetPVZeroClicked. The PV, unit code and status
 * setters may be called from another thread and switch to the UI thread with Invoke when needed. A
 * ManualResetEvent is created unsignaled in the constructor and signaled in InitLayout. The PV
 * setter blocks on it, so a PV value cannot reach the text box before the control's layout has
 * been initialized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using System.Threading;

namespace HartCommonFunctionsPlugin.SetPVZeroWizard
{
    /// <summary>
    /// Zeigt das Fenster für die Einstellung den primären Variablen auf Null
    /// </summary>
    public partial class FirstStep : UserControl, IFirstStep
    {
        public FirstStep()
        {
            InitializeComponent();

            // Starts unsignaled, so PV writes wait until InitLayout has run.
            reset = new ManualResetEvent(false);

            Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Replacing the event changes what the PV setter waits on, and a new unsignaled event
        /// holds PV writes until something sets it.
        /// </summary>
        public ManualResetEvent Reset
        {
            get { return reset; }
            set { this.reset = value; }
        }

        /// <summary>
        /// Initialisiert die Inhalt des Fensters
        /// </summary>
        protected override void InitLayout()
        {
            base.InitLayout();
            // Releases any thread blocked in the PV setter; the event stays signaled, so later PV
            // writes pass straight through.
            reset.Set();
        }

        #region Zugriff über eine andere Thread
        private void SetValue(string txt, TextEdit box)
        {
            box.Text = txt;
        }

        private void SetUnitCodeTxt(string txt, LabelControl lbl)
        {
            lbl.Text = txt;
        }

        #endregion

        #region IFirstSep implementation
        /// <summary>
        /// Zeigt den Messwert der PV an
        /// </summary>
        public string PV
        {
            set
            {
                // Blocks the calling thread until InitLayout has signaled the event; without that
                // signal this call does not return.
                reset.WaitOne();

                if (this.tbxSetPVZero.InvokeRequired)
                {
                    // Invoke is synchronous, so the caller continues only after SetValue has
                    // written the text on the UI thread.
                    this.tbxSetPVZero.Invoke(new SetTxt(this.SetValue), value, this.tbxSetPVZero);
                }
                else
                {
                    this.tbxSetPVZero.Text = value;
                }
            }
        }

        /// <summary>
        /// Zeigt den UnitCode der PV an
        /// </summary>
        public string PVUnitCode
        {
            set
            {
                if (lblPVUnitCode.InvokeRequired)
                {
                    this.lblPVUnitCode.Invoke(new SetUnitCodeTxtHandler(this.SetUnitCodeTxt), value, this.lblPVUnitCode);
                }
                else
                {
                    this.SetUnitCodeTxt(value, lblPVUnitCode);
                }
            }
        }

        /// <summary>
        /// Handlers are attached directly to the button's Click, so the sender they receive is the
        /// button, not this control.
        /// </summary>
        public event EventHandler SetPVZeroClicked
        {
            add { this.btnSetPvZero.Click += value; }
            remove { this.btnSetPvZero.Click -= value; }
        }

        public bool SetButtonEnabled
        {
            set
            {
                this.btnSetPvZero.Enabled = value;
            }
        }

        #region INotifier

        public void SetStatusInfo(string txt, Color color)
        {
            // Text and background color are applied together in one UI-thread call.
            if (lblStatus.InvokeRequired)
            {
                this.lblStatus.Invoke(new SetLabelTxtHandler(this.SetLabelTxt), txt, color);
            }
            else
            {
                this.SetLabelTxt(txt, color);
            }
        }

        private void SetLabelTxt(string txt, Color color)
        {
            lblStatus.Text = txt;
            lblStatus.BackColor = color;
        }

        #endregion

        #endregion

    }
}
