/*
 * Prompts for the write-protect code through the out parameter and asks whether to block writing.
 */
using System.Windows.Forms;

namespace SilProofTemperatureTestPlugin.Steps.WriteProtect {
    public interface IWriteProtectUnlockView {
        DialogResult CreateCodeProtectPrompt(out string code);
        DialogResult AskUserToBlockWrite();
    }
}
