/*
 * Declares what a change-security-code dialog exposes: the old code and the new code typed twice,
 * one error setter for each field, OK and Cancel events, and closing with a dialog result.
 */
using System;
using System.Windows.Forms;

namespace WriteProtectPlugin.Dialogs
{
    internal interface IChangeSecurityCodeView
    {
        string OldSecurityCode { get; }
        string NewSecurityCode { get; }
        string RepeatedSecurityCode { get; }
        void SetErrorOldSecurityCode(string message);
        void SetErrorNewSecurityCode(string message);
        void SetErrorRetypeNewSecurityCode(string message);

        event EventHandler OnBtnOkClicked;
        event EventHandler OnBtnCancelClicked;
        void Close(DialogResult result);
    }
}
