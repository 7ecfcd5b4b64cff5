/*
 * User control for the damping step. Clicks and text edits are forwarded straight to the inner
 * controls as events. The current value is shown through a setter that can be called from any
 * thread. A single validity flag both marks the input box and enables the set button.
 */
using System;
using HartUniversalCommandsLib;
using DevExpress.XtraEditors;

namespace HartCommonFunctionsPlugin.SetDampingValueWizard
{
    public partial class StepNo1 : XtraUserControl, IStepNo1
    {
        public StepNo1()
        {
            InitializeComponent();
            Dock = System.Windows.Forms.DockStyle.Fill;
        }

        /// <summary>
        /// Handlers are attached to the button itself, so the sender they receive is the button.
        /// </summary>
        public event EventHandler BtnSetDampingValueClicked
        {
            add { btnSetDampingValue.Click += value; }
            remove { btnSetDampingValue.Click -= value; }
        }

        public string CurrentDampingValue
        {
            set { SetText(value); }
        }

        private void DoSetText(string str)
        {
            txtCurrentDampingValue.Text = str;
        }

        delegate void SetTextDelegate(string str);

        /// <summary>
        /// Invoke runs DoSetText on the control's thread and waits for it. This lets callers
        /// outside the UI thread update the text box.
        /// </summary>
        void SetText(string str)
        {
            if (txtCurrentDampingValue.InvokeRequired == true)
            {
                txtCurrentDampingValue.Invoke(new SetTextDelegate(DoSetText), str);
            }
            else
            {
                DoSetText(str);
            }
        }

        public event EventHandler<CommonControls.TextEventArgs> ProvidedDampingValueChanged
        {
            add { txtProvidedDampingValue.TextChanged += value; }
            remove { txtProvidedDampingValue.TextChanged -= value; }
        }

        public string ProvidedDampingValue
        {
            get { return txtProvidedDampingValue.Text; }
        }

        /// <summary>
        /// True clears the invalid marking and enables the button; false marks the input and
        /// disables the button.
        /// </summary>
        public bool ProvidedDampingValueIsValid
        {
            set
            {
                txtProvidedDampingValue.IsNotValid = !value;
                btnSetDampingValue.Enabled = value;
            }
        }
    }
}
