/*
 * Declares a dialog for entering one customer security code, with OK and Cancel events, an error
 * setter and closing with a result.
 */
using System;
using System.Windows.Forms;

namespace WriteProtectPlugin.Dialogs
{
    public interface IEnterSecurityCodeView
    {
        string CustomerSecurityCode { get; }
        void Close(DialogResult result);

        event EventHandler BtnOkClicked;
        event EventHandler BtnCancelClicked;

        void SetError(string message);
    }
}
