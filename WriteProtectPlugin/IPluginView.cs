/*
 * Declares the plugin's main view: three events, a write-only item list with a selected index,
 * three object tag slots and a write-only changed-code flag.
 */
using System;
using System.Windows.Forms;

namespace WriteProtectPlugin
{
    public interface IPluginView
    {
        event EventHandler WriteProtectCodeChanged;
        event EventHandler SetProtectionClicked;
        event EventHandler ChangePasswordClicked;

        string[] ListItems { set; }
        int SelectedItem { get; set; }
        object WriteProtectedTag { get; set; }
        object BtnSetProtectionTag { get; set; }
        object BtnChangePasswordTag { get; set; }
        bool IsWriteProtectCodeChanged { set; }
    }
}
