/*
 * Runs one request/response exchange over a modem as a template. Subclasses supply the transmit
 * frame, a receive buffer and the parsing steps. Execute runs these steps in order, sets Status,
 * raises Failed or Succeeded, and then raises CommandExecuted. The modem is locked and opened for
 * the exchange, and it is closed in a finally block.
 */
using System;
using System.Threading.Tasks;
using Hart.CommandTransaction.Statuses;

namespace Hart.CommandTransaction
{
    public abstract class CommandTransaction : ICommand
    {
        protected abstract byte[] GetTxFrame();
        protected abstract byte[] GetRxFrame();
        protected abstract bool TryParseRxFrame(byte[] frame, int received);
        protected abstract ICommandStatus GetCommandStatus();
        protected abstract bool TryParseRxFrameData();
        public event EventHandler CommandExecuted;
        public event EventHandler Succeeded;
        public event EventHandler Failed;

        protected CommandTransaction(IModem modem, string description)
        {
            Modem = modem;
            Description = description;
        }

        public IModem Modem { get; }

        public ICommandStatus Status { get; protected set; }

        public string Description { get; protected set; }

        /// <summary>
        /// Status is chosen in this order: a byte count of zero or less gives NoResponse, a failed
        /// frame parse gives BadCrc, an error from GetCommandStatus is kept as is, and a failed
        /// data parse gives ParseFrameDataError; Succeeded fires only when every step passes.
        /// </summary>
        public virtual void Execute()
        {
            // Locking on the modem instance makes transactions that share one modem run one at a
            // time, including those started through ExecuteAsync.
            lock (Modem)
            {
                try
                {
                    Modem.Open();

                    var frame = GetTxFrame();
                    var buffer = GetRxFrame();
                    // SendFrame fills the buffer from GetRxFrame in place and returns a byte
                    // count, which is then passed to TryParseRxFrame.
                    var received = Modem.SendFrame(frame, buffer);
                    if (received <= 0)
                    {
                        Status = new NoResponse();
                        OnFailed(Status);
                    }
                    else if (!TryParseRxFrame(buffer, received))
                    {
                        Status = new BadCrc();
                        OnFailed(Status);
                    }
                    else
                    {
                        Status = GetCommandStatus();
                        if (Status.IsError)
                        {
                            OnFailed(Status);
                        }
                        else if (!TryParseRxFrameData())
                        {
                            Status = new ParseFrameDataError();
                            OnFailed(Status);
                        }
                        else
                        {
                            OnSucceeded();
                        }
                    }
                }
                finally 
                { 
                    // Close also runs if a subclass step throws; that exception then propagates,
                    // so CommandExecuted is not raised.
                    Modem.Close(); 
                }
            }
            // This is raised after the lock is released, whereas Failed and Succeeded handlers run
            // while it is still held.
            OnCommandExecuted();
        }

        public async Task ExecuteAsync()
        {
            // Execute runs on a thread-pool thread, and any exception it throws surfaces through
            // the returned task.
            await Task.Run(() => Execute()).ConfigureAwait(false);
        }

        protected virtual void OnCommandExecuted() { CommandExecuted?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnSucceeded(EventArgs args = null) { Succeeded?.Invoke(this, args ?? EventArgs.Empty); }
        protected virtual void OnFailed(ICommandStatus commandStatus) { Failed?.Invoke(this, new FailedArgs(commandStatus)); }
    }
}
