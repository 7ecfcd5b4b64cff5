/*
 * Picks the status type for a command status byte by bit 7: a set bit gives a CommunicationsError
 * and a clear bit gives a CommandSpecificStatus, and both answer the same error and warning
 * questions.
 */
using CommandTransactionLib;

namespace HartFrameLib
{
    public abstract class CommandStatus : ICommandStatus
    {
        public static CommandStatus Create(byte value)
        {
            if ((value & 0x80) == 0x80)
            {
                return new CommunicationsError(value);
            }
            else
            {
                return new CommandSpecificStatus(value);
            }
        }
        public abstract bool IsError { get; }
        public abstract bool IsWarning { get; }
    }
}
