/*
 * Sends command 38 with no request data and accepts any reply, using every base default.
 */
using CommandTransactionLib;

namespace HartUniversalCommandsLib
{
    public class Command38 : HartCommand
    {
        public Command38(HartUniversalDevice device)
            : base(38, device, StringRes.Command38Description)
        {
        }
    }
}
