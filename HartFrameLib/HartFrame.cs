/*
 * Base for HART frames that builds the bytes to send. Subclasses set the start character, the
 * address array and, for replies, the status. Buffer then lays out preambles, start character,
 * address, command, byte count, status, data and a checksum. Length and ByteCount are derived from
 * the same fields, so Buffer and Length agree as long as address is set before either is read.
 */
using System;

namespace HartFrameLib
{
    public abstract class HartFrame
    {
        public HartFrame()
        {
        }

        public HartFrame(int preambles)
        {
            Preambles = preambles;
        }

        private int _preambles = 5;
        public int Preambles
        {
            get { return _preambles; }
            set
            {
                // Preamble counts are clamped into 3..20, so a parsed frame with 2 leading 0xFF
                // bytes reports 3.
                if (value < 3)
                    _preambles = 3;
                else if (value > 20)
                    _preambles = 20;
                else
                    _preambles = value;
            }
        }

        protected byte startChar = 0x02;
        public byte StartChar { get { return startChar; } }

        protected byte[] address;
        private byte command;
        public byte Command
        {
            get { return command; }
            set { command = value; }
        }

        protected byte[] data;
        public byte ByteCount
        {
            get
            {
                // Status adds its two bytes to the count, data alone counts just its own length,
                // and a frame with neither gives 0.
                if (status != null && data != null) return (byte)(data.Length + 2);
                if (data != null) return (byte)(data.Length);
                if (status != null) return 2;
                return 0;
            }
        }

        protected ResponseStatus status;
        public ResponseStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public byte[] Data
        {
            get
            {
                if (data == null)
                    return new byte[] { };
                else
                    return data;
            }
            set
            {
                if (value.Length > 0xFF)
                    throw new ArgumentException(Resources.Resource.Only25bytesInDFArePermissible);

                data = value;
            }
        }

        public byte[] Buffer
        {
            get
            {
                byte[] buffer = new byte[Length];

                int i = 0;
                while (i < Preambles)
                    buffer[i++] = 0xFF;

                buffer[i++] = StartChar;

                address.CopyTo(buffer, i);
                i += address.Length;

                buffer[i++] = Command;
                buffer[i++] = ByteCount;

                if (status != null)
                {
                    buffer[i++] = status.Bytes[0];
                    buffer[i++] = status.Bytes[1];
                }

                if (Data != null)
                {
                    Data.CopyTo(buffer, i);
                    i += Data.Length;
                }

                // The checksum covers the start character through the last data byte. For example,
                // a short frame with 5 preambles, address 0, command 0 and no data has Length 10,
                // and its last byte is 0x02 ^ 0x00 ^ 0x00 ^ 0x00 = 0x02.
                buffer[i] = CalcCrc(buffer, _preambles, Length - 1);

                return buffer;
            }
        }

        public int Length
        {
            get { return Preambles + 1 + address.Length + 1 + 1 + ByteCount + 1; }
        }

        /// <summary>
        /// XORs buffer[index] up to but not including buffer[length], so length is an end index,
        /// not a count; for example, bytes 0x02, 0x05 and 0x01 give 0x06.
        /// </summary>
        public static byte CalcCrc(byte[] buffer, int index, int length)
        {
            byte crc = 0;

            for (int i = index; i < length; i++)
            {
                crc ^= buffer[i];
            }

            return crc;
        }
    }
}
