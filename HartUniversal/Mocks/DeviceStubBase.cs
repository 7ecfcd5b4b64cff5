using System;
using System.Linq;
using HartFrameLib;

namespace Hart.Universal.Mocks
{
    /// <summary>
    /// A simulated device on a modem: takes a request frame (short or long, HartFrameLib's
    /// layout), lets the command stub the subclass picks read the request data and answers with
    /// a reply frame built from the stub's data. Works as the modem of both command stacks.
    /// </summary>
    public abstract class DeviceStubBase : Hart.CommandTransaction.IModem, CommandTransactionLib.IModem
    {
        /// <summary>
        /// Response code sent when the stub cannot read the request data.
        /// </summary>
        private const byte TooFewDataBytes = 5;

        protected DeviceStubBase(Device device)
        {
            Device = device;
        }

        public Device Device { get; }

        /// <summary>
        /// The stub for the command, or null when the device does not answer it.
        /// </summary>
        protected abstract HartCommand OnProcessFrame(byte commandNumber);

        public bool Active => true;

        public void Open()
        {
        }

        public void Close()
        {
        }

        /// <summary>
        /// Returns the number of reply bytes written to rxBuffer; 0 when the frame is not for
        /// this device or the command is not answered.
        /// </summary>
        public int SendFrame(byte[] txBuffer, byte[] rxBuffer)
        {
            HartFrame reply;
            if (LongFrame.TryParse(txBuffer, out var longFrame))
            {
                if (!longFrame.Address.SequenceEqual(Device.Address))
                    return 0;
                reply = new LongReplyFrame(Device.Preambles) { Address = longFrame.Address };
                if (!Answer(longFrame.Command, longFrame.Data, reply))
                    return 0;
            }
            else if (ShortFrame.TryParse(txBuffer, out var shortFrame))
            {
                if (shortFrame.Address != Device.PollAddress)
                    return 0;
                reply = new ShortReplyFrame(Device.Preambles) { Address = shortFrame.Address };
                if (!Answer(shortFrame.Command, shortFrame.Data, reply))
                    return 0;
            }
            else
            {
                return 0;
            }

            var buffer = reply.Buffer;
            var length = Math.Min(buffer.Length, rxBuffer.Length);
            Array.Copy(buffer, rxBuffer, length);
            return length;
        }

        private bool Answer(byte commandNumber, byte[] requestData, HartFrame reply)
        {
            var stub = OnProcessFrame(commandNumber);
            if (stub == null)
                return false;

            var accepted = stub.SetData(requestData);
            reply.Command = commandNumber;
            reply.Status = new ResponseStatus(accepted ? (byte)0 : TooFewDataBytes, Device.FieldDeviceStatus.Value);
            reply.Data = accepted ? stub.GetData() : new byte[0];
            return true;
        }
    }
}
