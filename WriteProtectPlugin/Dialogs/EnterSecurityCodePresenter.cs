/*
 * Hooks the view's OK and Cancel events to handlers. Cancel closes with DialogResult.Cancel, and
 * OK closes with DialogResult.OK only when the entered code is exactly eight hex digits.
 */
using System;
using System.Text.RegularExpressions;

namespace WriteProtectPlugin.Dialogs
{
    /// <summary>
    /// Checks the single code entered to set protection. On failure the dialog stays open and shows
    /// the error.
    /// </summary>
    public class EnterSecurityCodePresenter
    {
        private readonly IEnterSecurityCodeView view;

        public EnterSecurityCodePresenter(IEnterSecurityCodeView view)
        {
            this.view = view;
            view.BtnOkClicked += view_BtnOkClicked;
            view.BtnCancelClicked += view_BtnCancelClicked;
        }

        private void view_BtnCancelClicked(object sender, EventArgs e)
        {
            view.Close(System.Windows.Forms.DialogResult.Cancel);
        }

        private void view_BtnOkClicked(object sender, EventArgs e)
        {
            string userCode = view.CustomerSecurityCode;
            // \A and \z anchor the whole string and \z allows no trailing newline, so "1a2B3c4D"
            // passes, while "1a2B3c4D\n" or nine digits fails. Either letter case is accepted.
            Regex rgx = new Regex(@"\A[A-Fa-f0-9]{8}\z");
            if (rgx.Match(userCode).Success)
            {
                // Clears any error shown by an earlier failed attempt before closing.
                view.SetError("");
                view.Close(System.Windows.Forms.DialogResult.OK);
            }
            else
            {
                view.SetError(Resources.Resource.ThisIsNotValidCustomerSecurityCode);
            }
        }
    }
}
