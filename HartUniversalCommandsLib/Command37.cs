/*
 * Sends command 37 with no request data and accepts any reply. Codes 9 and 10 reuse Command36's
 * texts, while code 14 has its own.
 */
using CommandTransactionLib;
using HartFrameLib;

namespace HartUniversalCommandsLib
{
    public class Command37 : HartCommand
    {
        public Command37(HartUniversalDevice device)
            : base(37, device, StringRes.Command37Description)
        {
        }

        public override void InjectStatusDescription(CommandSpecificStatus status)
        {
            status.AddDescription(9, StringRes.Command36Status9Description);
            status.AddDescription(10, StringRes.Command36Status10Description);
            status.AddDescription(14, StringRes.Command37Status14Description);
        }
    }
}
