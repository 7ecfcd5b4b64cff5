/*
 * Dialogs that ask for a write-protect code, returned through the out parameter, and whether to
 * block writes.
 */
using System.Windows.Forms;

namespace SilProofTestPlugin.Steps.WriteProtect
{
    public interface IWriteProtectUnlockView
    {
        DialogResult CreateCodeProtectPrompt(out string code);

        DialogResult AskUserToBlockWrite();
    }
}
