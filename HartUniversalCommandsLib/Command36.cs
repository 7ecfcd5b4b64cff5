/*
 * Sends command 36 with no request data and accepts any reply. Only its status texts differ from
 * the base, with code 14 reusing Command35's text.
 */
using CommandTransactionLib;
using HartFrameLib;

namespace HartUniversalCommandsLib
{
    public class Command36 : HartCommand
    {
        public Command36(HartUniversalDevice device)
            : base(36, device, StringRes.Command36Description)
        {
        }

        public override void InjectStatusDescription(CommandSpecificStatus status)
        {
            status.AddDescription(9, StringRes.Command36Status9Description);
            status.AddDescription(10, StringRes.Command36Status10Description);
            status.AddDescription(14, StringRes.Command35Status14Description);
        }
    }
}
