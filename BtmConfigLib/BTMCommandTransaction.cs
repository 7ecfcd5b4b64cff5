/*
 * Runs one request/reply exchange with a device through a shared modem and records how it went as
 * a status. Execute locks the modem and opens it. It asks the subclass to build the outgoing frame
 * and the receive buffer, sends, and then sorts the reply into three cases: valid, empty or bad.
 * Subclasses supply the frame building, the validity check and the parsing of the reply.
 */
using System;
using CommandTransactionLib;

namespace BtmConfigLib
{
    abstract class BTMCommandTransaction : ICommand
    {
        readonly IModem modem;

        protected byte[] txFrame;
        protected byte[] rxFrame;
        /// <summary>
        /// Byte count returned by SendFrame, kept so that an invalid reply can be told apart from
        /// no reply at all.
        /// </summary>
        protected int received;
        protected abstract void InitTxFrame();
        protected abstract void InitRxFrame();
        protected abstract bool IsRxFrameValid();
        protected abstract bool ProcessRxFrame();
        protected string description = "Abstract command";
        /// <summary>
        /// Stays Unknown until Execute has run and classified a reply.
        /// </summary>
        protected ICommandStatus commandStatus = CommandStatus.Unknown();

        public BTMCommandTransaction(IModem modem, string description)
        {
            this.modem = modem;
            this.description = description;            
        }

        public ICommandStatus Status 
        {
            get
            {
                return commandStatus;
            }
        }

        public virtual void Execute()
        {
            // Locking on the modem instance means commands sharing that modem run one at a time.
            lock (modem)
            {
                try
                {
                    modem.Open();
                    // Both frames must be assigned here, because SendFrame below reads txFrame and
                    // fills rxFrame.
                    InitTxFrame();
                    InitRxFrame();

                    received = modem.SendFrame(txFrame, rxFrame);
                    if (IsRxFrameValid())
                    {
                        commandStatus = CommandStatus.Ok();     
                        // A reply can pass validation and still fail parsing, which turns the Ok
                        // status into an error.
                        if (!ProcessRxFrame())
                        {
                            commandStatus = CommandStatus.Error("Error");     
                        }
                    }                
                    else if (received == 0)
                    {
                        // This case is only reached when validation fails, so a valid reply is
                        // never reported as no response.
                        commandStatus = new NoResponseStatus();
                    }
                
                    else
                    {
                        commandStatus = CommandStatus.Error("Bad reply");
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // Runs whether the send succeeds or throws, so the modem is not left open.
                    modem.Close();
                }
            }
        }

        public string Description 
        {
            get
            {
                return description;
            }
        }

        public IModem Modem
        {
            get { return modem; }
        }        
    }
}
