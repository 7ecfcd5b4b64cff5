// Stand-in for a HART modem with a field device on its loop (hardware these machines lack): it takes
// the request frames HartFrameLib builds and answers them from a simulated device held in memory.
using CommandTransactionLib;
using HartFrameLib;

namespace HartDeviceSimulator
{
    public class SimulatedModem : IModem
    {
        public SimulatedModem(SimulatedDevice device)
        {
            Device = device;
        }

        /// <summary>
        /// The device on the loop; replaced when another identity is chosen.
        /// </summary>
        public SimulatedDevice Device { get; set; }

        /// <summary>
        /// Parses the request (short or long frame), lets the device answer and writes the reply frame
        /// into rxBuffer. Returns the reply's length, or 0 when no device answers.
        /// </summary>
        public int SendFrame(byte[] txBuffer, byte[] rxBuffer)
        {
            var device = Device;
            if (device == null)
                return 0;

            bool longFrame;
            byte[] address;
            HartFrame request;
            if (LongFrame.TryParse(txBuffer, out var longRequest))
            {
                longFrame = true;
                address = longRequest.Address;
                request = longRequest;
            }
            else if (ShortFrame.TryParse(txBuffer, out var shortRequest))
            {
                longFrame = false;
                address = new[] { shortRequest.Address };
                request = shortRequest;
            }
            else
                return 0;

            if (!device.TryAnswer(longFrame, address, request.Command, request.Data,
                    out var responseCode, out var deviceStatus, out var data))
                return 0;

            HartFrame reply;
            if (longFrame)
                reply = new LongReplyFrame(device.Preambles) { Address = address };
            else
                reply = new ShortReplyFrame(device.Preambles) { Address = address[0] };
            reply.Command = request.Command;
            reply.Status = new ResponseStatus(responseCode, deviceStatus);
            reply.Data = data;

            var buffer = reply.Buffer;
            if (buffer.Length > rxBuffer.Length)
                return 0;
            buffer.CopyTo(rxBuffer, 0);
            return buffer.Length;
        }

        public void Open()
        {
        }

        public void Close()
        {
        }

        public bool Active => true;
    }
}
