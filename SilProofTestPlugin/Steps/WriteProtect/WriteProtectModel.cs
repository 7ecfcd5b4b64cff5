/*
 * Shared write-protect state. The security code starts as null, so the first lock or unlock
 * prompts the user for it.
 */
using WriteProtectCommandsLib;

namespace SilProofTestPlugin.Steps.WriteProtect
{
    public class WriteProtectModel
    {
        public WriteProtectModel()
        {
            CustomerSecurityCode = null;
            WriteProtect = 1;
        }

        public CustomerSecurityCode CustomerSecurityCode { get; set; }

        public byte WriteProtect { get; set; }
    }
}
