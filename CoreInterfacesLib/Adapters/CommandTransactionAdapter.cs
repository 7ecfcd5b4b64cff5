/*
 * Wraps a Hart.CommandTransaction command so it can serve where a CommandTransactionLib command is
 * expected. Execute and Description pass straight through to the wrapped command, while the status
 * is translated on every read. Known Hart status kinds map to their HartFrameLib counterparts, and
 * any other status becomes a generic one built from its text.
 */
using Hart.CommandTransaction;
using Hart.CommandTransaction.Statuses;
using HartFrameLib;
using Hart.Universal.Statuses;
using CommandTransactionLib;
using ICommand = CommandTransactionLib.ICommand;
using ICommandStatus = CommandTransactionLib.ICommandStatus;
using CommandStatus = CommandTransactionLib.CommandStatus;

namespace CoreInterfacesLib.Adapters
{
    public class CommandTransactionAdapter : ICommand
    {
        private readonly Hart.CommandTransaction.ICommand _transaction;

        public CommandTransactionAdapter(Hart.CommandTransaction.ICommand transaction)
        {
            _transaction = transaction;
        }

        public void Execute()
        {
            _transaction.Execute();
        }

        /// <summary>
        /// This is an explicit interface member, so it is reachable only through ICommand, and each
        /// read converts the current status again with nothing cached.
        /// </summary>
        ICommandStatus ICommand.Status
        {
            get { return ConvertStatus(_transaction.Status); }
        }

        public string Description
        {
            get { return _transaction.Description; }
        }

        private ICommandStatus ConvertStatus(Hart.CommandTransaction.ICommandStatus status)
        {
            switch (status)
            {
                case NoResponse noResponse:
                    return new NoResponseStatus();
                case Hart.Universal.Statuses.CommunicationsError commError:
                    // The status value is cast down to a byte for the HartFrameLib constructor.
                    return new HartFrameLib.CommunicationsError((byte)commError.Value);
                case Hart.Universal.Statuses.CommandSpecificStatus cmd:
                    return new HartFrameLib.CommandSpecificStatus(cmd.Value);
                default:
                    // Any unmatched status is turned into a generic status holding its text, with
                    // both flags set to false.
                    return new CommandStatus(_transaction.Status.ToString(), false, false);
            }
        }
    }
}
