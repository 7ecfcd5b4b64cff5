/*
 * Sends command 42 with no request data. Every base default applies, including accepting any
 * reply.
 */
using CommandTransactionLib;

namespace HartUniversalCommandsLib
{
    public class Command42 : HartCommand
    {
        public Command42(HartUniversalDevice device)
            : base(42, device, StringRes.Command42Description)
        {
        }
    }
}
