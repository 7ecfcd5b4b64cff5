/*
 * A reply frame with start character 0x06, a one-byte address and a two-byte status that is
 * included in the byte count. TryParse locates the run of 0xFF bytes, reads the header, takes the
 * status and at most 25 data bytes, and checks the XOR checksum within the given length before
 * building the frame. Parse throws on failure.
 */
using System;

namespace HartFrameLib
{
    public class ShortReplyFrame : HartFrame
    {
        public ShortReplyFrame() : base()
        {
            startChar = 0x06;
            address = new byte[1] { 0 };
            status = new ResponseStatus();
        }

        public ShortReplyFrame(int preambles) : base(preambles)
        {
            startChar = 0x06;
            address = new byte[1] { 0 };
            status = new ResponseStatus();
        }

        public byte Address
        {
            get { return address[0]; }
            set { address[0] = value; }
        }

        public static bool TryParse(byte[] buffer, int length, out ShortReplyFrame frame)
        {
            if (buffer.Length < length)
                throw new ArgumentException("buffer.Length < length");

            int preambles = 0;
            int zeros = 0;
            int index = 0;

            frame = null;

            // Bytes other than 0xFF before the first 0xFF are skipped and counted in preambles,
            // and the 0xFF run that follows, counted in zeros, must be 2..21 bytes long.
            foreach (byte b in buffer)
            {
				if (b != 0xFF)
				{
					if (zeros != 0)
                        break;

					preambles++;
					index++;
				}
				else
				{
					index++;
					zeros++;

					if (zeros > 21)
						return false;
				}
            }

			if (zeros < 2)
				return false;

			if (preambles + zeros + 7 > length)
				return false;

			if (buffer[index++] != 0x06)
				return false;

			byte address = buffer[index++];

			byte command = buffer[index++];

			// A raw count below 2 cannot hold the status, so it is rejected; raw counts of 2..27
			// pass.
			int byteCount = buffer[index++] - 2; // remove status bytes

            if (byteCount < 0) return false;
			if (byteCount > 25)
				return false;

			// For example, preambles 0, zeros 2 and a raw count of 2 give a packageLength of 9,
			// with status at 6 and 7, no data, and the checksum at 8 taken over bytes 2..7.
			int packageLength = preambles + zeros + 5 + 2 + byteCount;

			if (length < packageLength)
				return false;

			byte crc = CalcCrc(buffer, preambles + zeros, packageLength - 1);

			if (crc != buffer[packageLength - 1])
				return false;

            frame = new ShortReplyFrame(zeros);
			frame.Address = address;
			frame.Command = command;
			frame.Status = new ResponseStatus(buffer, preambles + zeros + 4);
			frame.Data = new byte[byteCount];
			Array.Copy(buffer, preambles + zeros + 6, frame.Data, 0, byteCount);

			return true;
		}

        public static HartFrame Parse(byte[] buffer, int length)
        {
            ShortReplyFrame resultFrame;

            if (TryParse(buffer, length, out resultFrame))
                return resultFrame;

            throw new ArgumentException(Resources.Resource.InvalidBufferData + " " + Resources.Resource.NotHartFrame);
        }
    }
}
