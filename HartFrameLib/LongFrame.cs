/*
 * A request frame with a five-byte address and start character 0x82 that carries no status.
 * TryParse skips leading 0xFF bytes, reads the fixed header, and checks the byte count and XOR
 * checksum before building the frame. Parse turns a failed TryParse into an exception.
 */
using System;

namespace HartFrameLib
{
    public class LongFrame : HartFrame
    {
        public LongFrame() : base()
        {
            startChar = 0x82;
            address = new byte[5] { 0, 0, 0, 0, 0 };
        }

        public LongFrame(int preambles) : base(preambles)
        {
            startChar = 0x82;
            address = new byte[5] { 0, 0, 0, 0, 0 };
        }

        public byte[] Address
        {
            get { return address; }
            set
            {
                if (value.Length != 5)
                    throw new ArgumentException(Resources.Resource.ExpectedByte5TypeReference);

                address = value;
            }
        }

        private ResponseStatus Status { get { return null; } }

        public static bool TryParse(byte[] buffer, out LongFrame frame)
        {
            int index = 0;
            frame = null;

            foreach (byte b in buffer)
            {
                if (b != 0xFF) break;

                index++;

                // More than 21 leading 0xFF bytes causes the buffer to be rejected.
                if (index > 21)
                    return false;
            }

            // Nine bytes follow the preambles even with no data: the start character, five address
            // bytes, command, byte count and checksum.
            if (index + 9 > buffer.Length) return false;

            int i = index;

            if (buffer[i++] != 0x82) return false;

            byte[] address = new byte[5] { buffer[i++], buffer[i++], buffer[i++], buffer[i++], buffer[i++] };

            byte command = buffer[i++];

            int byteCount = buffer[i++];
            if (byteCount > 80)
                return false;

            // For example, 5 preambles and 3 data bytes give a length of 17, with data starting at
            // index 13 and the checksum at index 16.
            int length = index + 9 + byteCount;
            
            if (buffer.Length < length) return false;

            byte crc = CalcCrc(buffer, index, length - 1);
            if (crc != buffer[length - 1]) return false;

            // The count of 0xFF bytes becomes the preamble count, which the base property clamps
            // into 3..20.
            frame = new LongFrame(index);
            frame.Address = address;
            frame.Command = command;
            frame.Data = new byte[byteCount];
            Array.Copy(buffer, 8 + index, frame.Data, 0, byteCount);

            return true;
        }

        public static HartFrame Parse(byte[] buffer)
        {
            LongFrame resultFrame;

            if (TryParse(buffer, out resultFrame))
                return resultFrame;

            throw new ArgumentException(Resources.Resource.InvalidBufferData);
        }
    }
}
