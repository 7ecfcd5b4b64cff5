/*
 * A request frame with a one-byte address and start character 0x02 that carries no status.
 * TryParse skips up to 21 leading 0xFF bytes and checks the start character, the byte count limit
 * of 25 and the XOR checksum before building the frame. Parse throws when TryParse fails.
 */
using System;

namespace HartFrameLib
{
    public class ShortFrame : HartFrame
    {
        public ShortFrame() : base()
        {
            startChar = 0x02;
            address = new byte[1] { 0 };
        }

        public ShortFrame(int preambles) : base(preambles)
        {
            startChar = 0x02;
            address = new byte[1] { 0 };
        }

        public byte Address
        {
            get { return address[0]; }
            set { address[0] = value; }
        }

        private byte[] Status { get { return null; } }

        public static bool TryParse(byte[] buffer, out ShortFrame frame)
        {
            int index = 0;
            frame = null;

            foreach (byte b in buffer)
            {
                if (b != 0xFF) break;

                index++;

                if (index > 21)
                    return false;
            }

            // At least five bytes must follow the preambles: start, address, command, byte count
            // and checksum.
            if (index + 4 >= buffer.Length) return false;

            int i = index;

            if (buffer[i++] != 0x02) return false;

            byte address = buffer[i++];

            byte command = buffer[i++];

            int byteCount = buffer[i++];
            if (byteCount > 25)
                return false;

            // For example, 5 preambles and 2 data bytes give a length of 12, with data at 9 and 10
            // and the checksum at 11.
            int length = index + 5 + byteCount;

            if (buffer.Length < length) return false;

            byte crc = CalcCrc(buffer, index, length - 1);
            if (crc != buffer[length - 1]) return false;

            // The preamble count is clamped into 3..20 by the base property.
            frame = new ShortFrame(index);
            frame.Address = address;
            frame.Command = command;
            frame.Data = new byte[byteCount];
            Array.Copy(buffer, 4 + index, frame.Data, 0, byteCount);

            return true;
        }

        public static HartFrame Parse(byte[] buffer)
        {
            ShortFrame resultFrame;

            if (TryParse(buffer, out resultFrame))
                return resultFrame;

            throw new ArgumentException(Resources.Resource.InvalidBufferData + " " + Resources.Resource.NotHartFrame);
        }
    }
}
