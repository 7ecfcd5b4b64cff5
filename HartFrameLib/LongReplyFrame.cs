/*
 * A reply frame with start character 0x86, a five-byte address and a two-byte status that is
 * included in the byte count. TryParse checks sizes against the given length rather than the array
 * size, takes the status from the two bytes after the byte count and the data from the rest, and
 * fails when the count or XOR checksum does not fit.
 */
using System;

namespace HartFrameLib
{
    public class LongReplyFrame : HartFrame
    {
        public LongReplyFrame() : base()
        {
            startChar = 0x86;
            address = new byte[5] { 0, 0, 0, 0, 0 };
            status = new ResponseStatus();
        }

        public LongReplyFrame(int preambles) : base(preambles)
        {
            startChar = 0x86;
            address = new byte[5] { 0, 0, 0, 0, 0 };
            status = new ResponseStatus();
        }

        public byte[] Address
        {
            get { return address; }
            set
            {
                if (value.Length != 5)
                    throw new ArgumentException(Resources.Resource.AddressMustBe5BytesTable);

                address = value;
            }
        }

        public static bool TryParse(byte[] buffer, int length, out LongReplyFrame frame)
        {
            if (buffer.Length < length)
                throw new ArgumentException("buffer.Length < length");

            int preambles = 0;
            int zeros = 0;
            int index = 0;

            frame = null;

            // Bytes other than 0xFF before the first 0xFF are counted in preambles and skipped.
            // The run of 0xFF bytes is counted in zeros and must be 2..21 long, and the first
            // other byte after it ends the scan.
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

			// Eleven bytes is the smallest frame after the skipped bytes: start, five address
			// bytes, command, byte count, two status bytes and checksum.
			if (preambles + zeros + 11 > length)
				return false;

			if (buffer[index++] != 0x86)
				return false;

			byte[] address = new byte[5] { buffer[index++], buffer[index++], buffer[index++], buffer[index++], buffer[index++] };

			byte command = buffer[index++];

			int byteCount = buffer[index++];

			if (byteCount < 2) 
				return false;

			if (byteCount > 82)
				return false;

			// For example, preambles 0, zeros 5 and a byte count of 4 give a packageLength of 18,
			// with status at 13 and 14, two data bytes at 15 and 16, and the checksum at 17.
			int packageLength = preambles + zeros + 9 + byteCount;

			if (length < packageLength)
				return false;

			byte crc = CalcCrc(buffer, preambles + zeros, packageLength - 1);

			if (crc != buffer[packageLength - 1])
				return false;

            frame = new LongReplyFrame(zeros);
			frame.Address = address;
			frame.Command = command;
			frame.Status = new ResponseStatus(buffer, preambles + zeros + 8);
			frame.Data = new byte[byteCount - 2];
			Array.Copy(buffer, preambles + zeros + 10, frame.Data, 0, byteCount - 2);

			return true;
		}

        public static HartFrame Parse(byte[] buffer, int length)
        {
            LongReplyFrame resultFrame;

            if (TryParse(buffer, length, out resultFrame))
                return resultFrame;

            throw new ArgumentException(Resources.Resource.InvalidBufferData);
        }
    }
}
