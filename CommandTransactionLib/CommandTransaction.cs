/*
 * Runs one request and reply exchange over a modem: a subclass builds txFrame and rxFrame, and
 * Execute sends them and sets Status from the result. Execute locks the modem object, opens it,
 * initialises both frames, sends, and closes the modem in finally, even when an exception is
 * logged and rethrown. A valid reply goes to SetCommandStatus and then to ProcessRxFrame.
 * NoResponseStatus is the error status for an exchange that got no bytes back.
 */
using System;

using CommandTransactionLib.Properties;
using CommonsLib;

namespace CommandTransactionLib
{
        public class NoResponseStatus : CommandStatus
        {
                public NoResponseStatus()
                : base(Resources.NoResponse, true, false)
                { }
        }

        public abstract class CommandTransaction : ICommand
        {
                protected byte[] txFrame;
                /// <summary>
                /// Sized by InitRxFrame; a zero-length buffer means the command expects no reply.
                /// </summary>
                protected byte[] rxFrame;
                /// <summary>
                /// Byte count that SendFrame returned for the last exchange, which IModem documents
                /// as -1 on error.
                /// </summary>
                protected int    received;

                #region Abstract methods
                protected abstract void InitTxFrame();
                protected abstract void InitRxFrame();
                protected abstract bool IsRxFrameValid();
                protected abstract bool ProcessRxFrame();
                protected abstract void SetCommandStatus();
                #endregion

                protected CommandTransaction(IModem modem, IDevice device)
                {
                        Modem = modem;
                        Device = device;
                        Status = CommandStatus.Unknown();
                        Description = "Abstract command";
                }

                #region ICommand Members

                public virtual ICommandStatus Status { get; protected set; }

                public virtual void Execute()
                {
                        // Commands sharing one modem object run their Open, send and Close steps
                        // one at a time.
                        lock (Modem)
                        {
                                try
                                {
                                        Modem.Open();
                                        InitTxFrame();
                                        InitRxFrame();

                                        received = Modem.SendFrame(txFrame, rxFrame);

                                        // zero length return frame: no rx
                                        if (rxFrame.Length == 0 && received >= 0)
                                        {
                                                // Example: an rxFrame of length 0 with received 0
                                                // gives Ok, while received -1 falls through to
                                                // NoResponseStatus.
                                                Status = CommandStatus.Ok();
                                                return;
                                        }

                                        if (received > 0)
                                        {
                                                // Any reply that IsRxFrameValid rejects is reported
                                                // as BadCRC, whatever the reason for the rejection.
                                                if (IsRxFrameValid())
                                                {
                                                        SetCommandStatus();
                                                        // The reply is parsed only if SetCommandStatus did
                                                        // not set an error, and a parse failure replaces the
                                                        // status with DataError.
                                                        if ((!Status.IsError) && (!ProcessRxFrame()))
                                                                Status = CommandStatus.Error(Resources.DataError);
                                                }
                                                else
                                                        Status = CommandStatus.Error(Resources.BadCRC);
                                        }
                                        else
                                                Status = new NoResponseStatus();
                                }
                                catch (Exception ex)
                                {
                                        MessageGenerator.LogExceptionMessage(ex, "CommandTransaction");
                                        // Rethrown to the caller after logging, with Status left
                                        // at whatever value it held when the exception was thrown.
                                        throw;
                                }
                                finally
                                {
                                        Modem.Close();
                                }
                        }
                }

                public virtual string Description
                {
                        get;
                        protected set;
                }
                #endregion

                public IDevice Device { get;  protected set; }
                /// <summary>
                /// Get-only, so the modem passed to the constructor stays fixed; because Execute
                /// locks on it, a null modem makes Execute throw.
                /// </summary>
                public IModem Modem { get; }
        }
}
