using Hart.CommandTransaction;
using Hart.Universal.Statuses;
using LongFrame = HartFrameLib.LongFrame;
using LongReplyFrame = HartFrameLib.LongReplyFrame;

namespace Hart.Universal
{
    /// <summary>
    /// Sends one command to a device in a long frame (HartFrameLib's frames) and reads the reply
    /// into the command and the device's field device status.
    /// </summary>
    public class HartCommandTransaction : Hart.CommandTransaction.CommandTransaction
    {
        private const int RxBufferSize = 256;
        private LongFrame _txFrame;
        private LongReplyFrame _rxFrame;

        public HartCommandTransaction(IModem modem, Device device, HartCommand command)
            : base(modem, command.Description)
        {
            Device = device;
            Command = command;
        }

        public Device Device { get; }

        public HartCommand Command { get; }

        protected override byte[] GetTxFrame()
        {
            _txFrame = new LongFrame(Device.Preambles)
            {
                Address = Device.Address,
                Command = Command.CmdNo,
                Data = Command.GetData()
            };
            return _txFrame.Buffer;
        }

        protected override byte[] GetRxFrame()
        {
            return new byte[RxBufferSize];
        }

        /// <summary>
        /// A reply to another command number counts as a bad frame.
        /// </summary>
        protected override bool TryParseRxFrame(byte[] frame, int received)
        {
            return LongReplyFrame.TryParse(frame, received, out _rxFrame) && _rxFrame.Command == _txFrame.Command;
        }

        protected override ICommandStatus GetCommandStatus()
        {
            Device.FieldDeviceStatus = new FieldDeviceStatus(_rxFrame.Status.Bytes[1]);
            return CommandSpecificStatus.Create(_rxFrame.Status.Bytes[0]);
        }

        protected override bool TryParseRxFrameData()
        {
            return Command.SetData(_rxFrame.Data);
        }
    }
}
