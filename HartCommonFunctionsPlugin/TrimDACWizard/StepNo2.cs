/*
 * A WinForms page where the measured loop current is typed and sent. Handlers given to its two
 * events are attached straight to the text box and the button, so those controls raise them, and
 * removing one needs the same delegate.
 */
using System;
using System.Windows.Forms;
using CommonControls;

namespace HartCommonFunctionsPlugin.TrimDACWizard
{
    /// <summary>
    /// Takes the loop current measured by the reference meter and sends it (zero and gain trim).
    /// </summary>
    public partial class StepNo2 : UserControl, IStepNo2and3View
    {
        public StepNo2()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
        }

        public string Message
        {
            set { labelMessage.Text = value; }
        }

        public event EventHandler<TextEventArgs> CurrentValueChange
        {
            add { txtMeasuredCurrent.TextChanged += value; }
            remove { txtMeasuredCurrent.TextChanged -= value; }
        }

        public bool CurrentValueInvalid
        {
            // True marks the text box as holding an unusable value.
            set { txtMeasuredCurrent.IsNotValid = value; }
        }

        public event EventHandler OnBtnSendClicked
        {
            add { btnSend.Click += value; }
            remove { btnSend.Click -= value; }
        }

        public bool BtnSendEnabled
        {
            set { btnSend.Enabled = value; }
        }
    }
}
