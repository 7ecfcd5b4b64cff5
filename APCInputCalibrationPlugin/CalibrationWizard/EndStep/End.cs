/*
 * Shows the final lower and upper point values with their unit codes in four labels, filled
 * through write-only string properties that callers may set from any thread. Each setter checks
 * InvokeRequired and, off the UI thread, passes the text and the target label to SetTxt through
 * Invoke; otherwise it writes the label directly. OnLoad only forwards subscriptions to the
 * control's own Load event.
 */
using System.Windows.Forms;
using System;
namespace APCInputCalibrationPlugin.CalibrationWizard.EndStep {
    public partial class End : UserControl, IEndView {
        public End() {
            InitializeComponent();
            // Fills whichever container hosts this control.
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }


        /// <summary>
        /// Its signature matches SetTxt, so SetTxt can be wrapped for Control.Invoke.
        /// </summary>
        private delegate void SetText(string text, Control ctrl);


        private void SetTxt(string text, Control ctrl) {
            ctrl.Text = text;
        }

        public string LowerPointValue {
            set
            {
                // Invoke is synchronous: the calling thread waits until the UI thread has set the
                // text, so the new value is already shown when the setter returns.
                if (lblLowerPointValue.InvokeRequired)
                {
                    lblLowerPointValue.Invoke(new SetText(SetTxt), new object[] { value, lblLowerPointValue });
                }
                else
                {
                    lblLowerPointValue.Text = value;
                }
            }
        }

        public string LowerPointUnitCode {
            set
            {
                if (lblUpperPointUnitCode.InvokeRequired)
                {

                    lblUpperPointUnitCode.Invoke(new SetText(
                        this.SetTxt), new object[] { value, lblLowerPointUnitCode });
                }
                else
                {
                    lblLowerPointUnitCode.Text = value;
                }
            }
        }

        public string UpperPointValue {
            set
            {
                if (lblUpperPointValue.InvokeRequired)
                {
                    lblUpperPointValue.Invoke(new SetText(SetTxt), new object[] { value, lblUpperPointValue });
                }
                else
                {
                    lblUpperPointValue.Text = value;
                }
            }
        }

        public string UpperPointUnitCode {
            set
            {
                if (lblUpperPointUnitCode.InvokeRequired)
                {

                    lblUpperPointUnitCode.Invoke(new SetText(
                        this.SetTxt), new object[] { value, lblUpperPointUnitCode });
                }
                else
                {
                    lblUpperPointUnitCode.Text = value;
                }
            }
        }


        public event EventHandler OnLoad {
            add {
                this.Load += value;
            }
            remove {
                this.Load -= value;
            }
        }
    }
}
