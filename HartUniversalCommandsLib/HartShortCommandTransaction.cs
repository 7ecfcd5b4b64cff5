/*
 * Runs a command in short-frame form, addressed by the device's PollingAddress rather than its
 * long address. Framing, reply matching and status handling follow the long-frame transaction. The
 * polling address comes from the device, which Command0's polling-address constructor and the
 * replies to commands 6 and 7 update.
 */
using HartFrameLib;
using CommandTransactionLib;

namespace HartUniversalCommandsLib
{
    public class HartShortCommandTransaction : HartCommandTransaction
    {
        protected ShortFrame TxShortFrame;
        protected ShortReplyFrame RxShortFrame;

        /// <summary>
        /// The command must be a HartCommand; any other ICommandStrategy makes this cast throw
        /// InvalidCastException.
        /// </summary>
        public HartShortCommandTransaction(IModem modem, HartUniversalDevice device, ICommandStrategy cmd)
            : base(modem, device, (HartCommand) cmd)
        {
            Description = cmd.Description;
        }

        /// <summary>
        /// Like the constructor above, but takes a caller-supplied description instead of the
        /// command's.
        /// </summary>
        public HartShortCommandTransaction(IModem modem, HartUniversalDevice device, ICommandStrategy cmd, string description)
            : base(modem, device, (HartCommand) cmd)
        {
            Description = description;
        }

        /// <summary>
        /// Both payloads are read from frames that stay null until InitTxFrame runs and a reply
        /// parses, so earlier reads throw NullReferenceException.
        /// </summary>
        public override byte[] TxData { get { return TxShortFrame.Data; } }
        public override byte[] RxData { get { return RxShortFrame.Data; } }

        protected override void InitTxFrame()
        {
            TxShortFrame = new ShortFrame(HartDevice.NumberOfPreambles)
                               {
                                   Address = HartDevice.PollingAddress,
                                   Command = Command.CmdNo,
                                   Data = Command.GetData()
                               };
            txFrame = TxShortFrame.Buffer;
        }

        protected override void InitRxFrame()
        {
            // The receive buffer is 48 bytes plus one per preamble, so it grows with the device's
            // preamble count.
            rxFrame = new byte[48 + HartDevice.NumberOfPreambles];
        }

        protected override bool IsRxFrameValid()
        {
            // The reply must parse and must echo the sent command number.
            return ShortReplyFrame.TryParse(rxFrame, received, out RxShortFrame)
                   && RxShortFrame.Command == TxShortFrame.Command;
        }

        protected override bool ProcessRxFrame()
        {
            Status = RxShortFrame.Status.CommandStatus;
            HartDevice.FieldDeviceStatus = RxShortFrame.Status.FieldDeviceStatus;
            // The executed event fires after SetData regardless of its result, which is returned
            // as the transaction result.
            var result = Command.SetData(RxShortFrame.Data);
            Command.InvokeCommandExecuted();
            return result;
        }

        protected override void SetCommandStatus()
        {
            Status = RxShortFrame.Status.CommandStatus;
            // A status that is not a CommandSpecificStatus arrives as null, which the base
            // HartCommand implementation ignores.
            Command.InjectStatusDescription(Status as CommandSpecificStatus);
        }
    }
}
