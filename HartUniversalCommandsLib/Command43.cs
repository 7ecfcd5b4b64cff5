/*
 * Sends command 43 with no request data and accepts any reply, describing status codes 9 and 10
 * with Command36's texts.
 */
using CommandTransactionLib;
using HartFrameLib;

namespace HartUniversalCommandsLib
{
    public class Command43 : HartCommand
    {
        public Command43(HartUniversalDevice device)
            : base(43, device, StringRes.Command43Description)
        {
        }

        public override void InjectStatusDescription(CommandSpecificStatus status)
        {
            status.AddDescription(9, StringRes.Command36Status9Description);
            status.AddDescription(10, StringRes.Command36Status10Description);
        }
    }
}
