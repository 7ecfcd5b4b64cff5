/*
 * Binds one HartCommand and its HartUniversalDevice to a modem-driven CommandTransaction. It
 * exposes the sent and received frame payloads to the short- and long-frame subclasses.
 */
using HartFrameLib;
using CommandTransactionLib;

namespace HartUniversalCommandsLib
{
    public abstract class HartCommandTransaction : CommandTransaction
    {
        protected HartCommandTransaction(IModem modem, HartUniversalDevice device, HartCommand command)
            : base(modem, device)
        {
            Command = command;
            HartDevice = device;
        }

        /// <summary>
        /// Copies a transaction by reusing its modem, device and command objects rather than
        /// duplicating them.
        /// </summary>
        protected HartCommandTransaction(HartCommandTransaction transaction)
            : this(transaction.Modem, transaction.HartDevice, transaction.Command)
        {
        }

        public virtual HartCommand Command { get; }
        public virtual HartUniversalDevice HartDevice { get; }

        public abstract byte[] TxData { get; }
        public abstract byte[] RxData { get; }
    }
}
