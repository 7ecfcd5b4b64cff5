/*
 * Dialog with one masked code box limited to 8 characters, where Enter and Esc press OK and
 * Cancel. Both buttons are only relayed as events, so checking the code, SetError and
 * Close(DialogResult) are left to the event handler.
 */
using System;
using System.Windows.Forms;

namespace WriteProtectPlugin.Dialogs
{
    /// <summary>
    /// Asks for the customer security code (8 hex digits) before the write protection is set.
    /// </summary>
    public partial class EnterSecurityCodeDlg : Form, IEnterSecurityCodeView
    {
        public EnterSecurityCodeDlg()
        {
            InitializeComponent();
            btnOk.Click += (sender, e) => BtnOkClicked?.Invoke(sender, e);
            btnCancel.Click += (sender, e) => BtnCancelClicked?.Invoke(sender, e);
        }

        public string CustomerSecurityCode
        {
            get { return textBoxCode.Text; }
        }

        public void Close(DialogResult result)
        {
            // Assigned first so that ShowDialog returns this result rather than the Cancel a plain
            // Close reports.
            DialogResult = result;
            Close();
        }

        public event EventHandler BtnOkClicked;
        public event EventHandler BtnCancelClicked;

        public void SetError(string message)
        {
            errorProvider.SetError(textBoxCode, message);
        }
    }
}
