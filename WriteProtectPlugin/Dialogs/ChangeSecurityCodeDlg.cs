/*
 * Form that only collects input for changing the security code. The three text boxes are read back
 * as plain strings and both buttons are relayed as events. Whoever handles those events checks the
 * codes, marks a problem next to a box through the SetError methods, and ends the dialog with
 * Close(DialogResult).
 */
using System;
using System.Windows.Forms;

namespace WriteProtectPlugin.Dialogs
{
    /// <summary>
    /// Asks for the old security code and the new one, typed twice.
    /// </summary>
    public partial class ChangeSecurityCodeDlg : Form, IChangeSecurityCodeView
    {
        public ChangeSecurityCodeDlg()
        {
            InitializeComponent();
            // With no handler attached, a click raises nothing, so checking the codes depends on a
            // subscriber to these events.
            btnOk.Click += (sender, e) => OnBtnOkClicked?.Invoke(sender, e);
            btnCancel.Click += (sender, e) => OnBtnCancelClicked?.Invoke(sender, e);
        }

        public string OldSecurityCode
        {
            get { return textBoxOldCode.Text; }
        }

        public string NewSecurityCode
        {
            get { return textBoxNewCode.Text; }
        }

        public string RepeatedSecurityCode
        {
            get { return textBoxRepeatedCode.Text; }
        }

        public void SetErrorOldSecurityCode(string message)
        {
            // An empty message removes the error icon from the box, so the same call both shows
            // and clears an error.
            errorProvider.SetError(textBoxOldCode, message);
        }

        public void SetErrorNewSecurityCode(string message)
        {
            errorProvider.SetError(textBoxNewCode, message);
        }

        public void SetErrorRetypeNewSecurityCode(string message)
        {
            errorProvider.SetError(textBoxRepeatedCode, message);
        }

        public event EventHandler OnBtnOkClicked;
        public event EventHandler OnBtnCancelClicked;

        public void Close(DialogResult result)
        {
            // Set before Close so that ShowDialog returns this value; a plain Close on a modal
            // form would report Cancel.
            DialogResult = result;
            Close();
        }
    }
}
