/*
 * Validates the change-code dialog's three entries as eight-hex-digit codes, and closes it with OK
 * only when all three are valid and the new code matches its retyped copy. Otherwise it shows a
 * single error and leaves the dialog open. The constructor subscribes to the view's OK and Cancel
 * events, so nothing happens until the view raises them.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WriteProtectPlugin.Dialogs
{
    class ChangeSecurityCodePresenter
    {
        private readonly IChangeSecurityCodeView _view;

        public ChangeSecurityCodePresenter(IChangeSecurityCodeView view)
        {
            _view = view;
            view.OnBtnOkClicked += view_OnBtnOkClicked;
            view.OnBtnCancelClicked += view_OnBtnCancelClicked;
        }

        private void view_OnBtnCancelClicked(object sender, EventArgs e)
        {
            _view.Close(DialogResult.Cancel);
        }

        private void view_OnBtnOkClicked(object sender, EventArgs e)
        {
            bool oldSecurityCode = ValidateSecurityCode(_view.OldSecurityCode);
            bool newSecurityCode = ValidateSecurityCode(_view.NewSecurityCode);
            bool repeatedSecurityCode = ValidateSecurityCode(_view.RepeatedSecurityCode);

            if (oldSecurityCode && newSecurityCode && repeatedSecurityCode)
            {
                // Equality here is ordinal and case-sensitive, so "abcdef01" and "ABCDEF01" both
                // pass validation but count as different codes.
                if (_view.NewSecurityCode == _view.RepeatedSecurityCode)
                {
                    _view.Close(DialogResult.OK);
                }
                else
                {
                    _view.SetErrorRetypeNewSecurityCode(Resources.Resource.TypeTheSameCodeAsAbove);
                }
            }
            else
            {
                // Fields are checked top to bottom. The first invalid one gets its message and the
                // method returns, so later fields keep their earlier error text until the fields
                // above them pass.
                if (!oldSecurityCode)
                {
                    _view.SetErrorOldSecurityCode(Resources.Resource.ThisIsNotValidCustomerSecurityCode);
                    return;
                }
                _view.SetErrorOldSecurityCode("");

                if (!newSecurityCode)
                {
                    _view.SetErrorNewSecurityCode(Resources.Resource.ProtectCodeIsIncorrect);
                    return;
                }
                _view.SetErrorNewSecurityCode("");

                if (!repeatedSecurityCode)
                {
                    _view.SetErrorRetypeNewSecurityCode(Resources.Resource.ProtectCodeIsIncorrect);
                    return;
                }
                _view.SetErrorRetypeNewSecurityCode("");
            }
        }
        bool ValidateSecurityCode(string code)
        {
            // The \A and \z anchors require the whole string to be exactly eight hex digits:
            // "00ab12FF" passes, while "00ab12F" and "00ab12FF\n" fail.
            Regex rgx = new Regex(@"\A[A-Fa-f0-9]{8}\z");
            if (rgx.Match(code).Success)
                return true;
            else
                return false;
        }
    }
}
