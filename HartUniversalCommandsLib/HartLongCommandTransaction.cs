/*
 * Runs a command in long-frame form. The request frame is built from the device's preamble count
 * and Address plus the command's number and data. The reply is parsed and matched by command
 * number. Its status then goes to the device and its payload to Command.SetData.
 */
using HartFrameLib;
using CommandTransactionLib;

namespace HartUniversalCommandsLib
{
    public class HartLongCommandTransaction : HartCommandTransaction
    {
        protected LongFrame TxLongFrame;
        protected LongReplyFrame RxLongFrame;
        /// <summary>
        /// Replies are received into a fixed 256-byte buffer.
        /// </summary>
        readonly int _rxBufSize = 256;

        public HartLongCommandTransaction(IModem modem, HartUniversalDevice device, HartCommand cmd)
            : base(modem, device, cmd)
        {
            Description = cmd.Description;
        }

        public override byte[] TxData
        {
            // TxLongFrame stays null until InitTxFrame runs, and RxLongFrame until a reply parses,
            // so reading these properties earlier throws NullReferenceException.
            get { return TxLongFrame.Data; }
        }

        public override byte[] RxData
        {
            get { return RxLongFrame.Data; }
        }

        protected override void InitTxFrame()
        {
            TxLongFrame = new LongFrame(HartDevice.NumberOfPreambles)
                              {
                                  Address = HartDevice.Address,
                                  Command = Command.CmdNo,
                                  Data = Command.GetData()
                              };
            txFrame = TxLongFrame.Buffer;
        }

        protected override void InitRxFrame()
        {
            rxFrame = new byte[_rxBufSize];
        }

        protected override bool IsRxFrameValid()
        {
            // A reply that parses but echoes a different command number is rejected.
            return LongReplyFrame.TryParse(rxFrame, received, out RxLongFrame)
                   && RxLongFrame.Command == TxLongFrame.Command;
        }

        protected override bool ProcessRxFrame()
        {
            Status = RxLongFrame.Status.CommandStatus;
            HartDevice.FieldDeviceStatus = RxLongFrame.Status.FieldDeviceStatus;
            // SetData's result becomes the transaction result, and the executed event fires even
            // when that result is false.
            var result = Command.SetData(RxLongFrame.Data);
            Command.InvokeCommandExecuted();
            return result;
        }

        protected override void SetCommandStatus()
        {
            Status = RxLongFrame.Status.CommandStatus;
            // The as-cast passes null when the status is not a CommandSpecificStatus. The base
            // HartCommand implementation then does nothing.
            Command.InjectStatusDescription(Status as CommandSpecificStatus);
        }
    }
}
