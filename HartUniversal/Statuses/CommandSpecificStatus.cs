using Hart.CommandTransaction;

namespace Hart.Universal.Statuses
{
    /// <summary>
    /// First reply status byte with its top bit clear: the command-specific response code, decoded
    /// by HartFrameLib's CommandSpecificStatus.
    /// </summary>
    public class CommandSpecificStatus : HartFrameLib.CommandSpecificStatus, ICommandStatus
    {
        public CommandSpecificStatus(byte value) : base(value)
        {
        }

        /// <summary>
        /// The status type the first reply status byte stands for.
        /// </summary>
        public static ICommandStatus Create(byte value)
        {
            if ((value & 0x80) == 0x80)
                return new CommunicationsError(value);
            return new CommandSpecificStatus(value);
        }
    }
}
