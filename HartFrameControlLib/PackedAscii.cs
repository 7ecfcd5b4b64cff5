/*
 * Converts text to HART packed ASCII and back. Each character keeps only its low six bits, so four
 * characters fit in three bytes. Pack and Unpack move one bit at a time between the two layouts
 * through the bit helpers. Instances compare by their packed bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace HartFrameControlLib
{
    public class PackedAscii : IComparable<PackedAscii>
    {
        /// <summary>
        /// Buffer returns this same array, so changing that array changes the instance.
        /// </summary>
        private byte[] packedAscii;

        public PackedAscii(string ascii)
        {
            // pack ASCII string into HART PackedAscii
            byte[] asciiBuffer = Encoding.ASCII.GetBytes(ascii.ToUpper());
            // Upper-casing is needed because unpacking rebuilds only codes 0x20 to 0x5F. For
            // example, 'a' (0x61) keeps the six bits 0x21 and would come back as '!'.
            Pack(asciiBuffer);
        }

        public PackedAscii(byte[] packed)
        {
            packedAscii = new byte[packed.Length];
            packed.CopyTo(packedAscii, 0);
        }

        public PackedAscii(byte[] packed, int index, int length)
        {
            packedAscii = new byte[length];
            Array.Copy(packed, index, packedAscii, 0, length);
        }

        public override string ToString()
        {
            // unpack HART PackedAscii into ASCII string
            byte[] asciiBuffer;
            Unpack(out asciiBuffer);
            return Encoding.ASCII.GetString(asciiBuffer, 0, asciiBuffer.Length);
        }

        public byte[] Buffer { get { return packedAscii; } }

        /// <summary>
        /// index / 24 picks a three-byte group, and the tables map index % 24 to a byte within that
        /// group and a shift. For index 30: idx is 6, the byte is 1 + 3 = 4, and the shift is 4.
        /// </summary>
        private bool GetPackedBit(int index)
        {
            int[] bitShift = { 2, 3, 4, 5, 6, 7, 4, 5, 6, 7, 0, 1, 6, 7, 0, 1, 2, 3, 0, 1, 2, 3, 4, 5 };
            int[] byteOffset = { 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 0, 0, 2, 2, 1, 1, 1, 1, 2, 2, 2, 2, 2, 2 };
            int idx = index % 24;
            int shift = bitShift[idx];
            int byteIndex = byteOffset[idx] + (index / 24) * 3;
            return (packedAscii[byteIndex] >> shift & 1) == 1;
        }

        private void SetPackedBit(int index, bool bit)
        {
            int[] bitShift = { 2, 3, 4, 5, 6, 7, 4, 5, 6, 7, 0, 1, 6, 7, 0, 1, 2, 3, 0, 1, 2, 3, 4, 5 };
            int[] byteOffset = { 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 0, 0, 2, 2, 1, 1, 1, 1, 2, 2, 2, 2, 2, 2 };
            int idx = index % 24;
            int shift = bitShift[idx];
            int byteIndex = byteOffset[idx] + (index / 24) * 3;
            byte mask = (byte)(1 << shift);
            if (bit)
            {
                packedAscii[byteIndex] |= mask;
            }
            else
            {
                packedAscii[byteIndex] &= (byte)(mask ^ 0xFF);
            }
        }

        private bool GetAsciiBit(int index, byte[] ascii)
        {
            int shift;
            // Bits 6 and 7 of each ASCII byte are never read.
            int ofs = Math.DivRem(index, 6, out shift);
            return (ascii[ofs] >> shift & 1) == 1;
        }

        private void SetAsciiBit(int index, bool bit, byte[] ascii)
        {
            int shift;
            int ofs = Math.DivRem(index, 6, out shift);
            byte mask = (byte)(1 << shift);
            if (bit)
            {
                ascii[ofs] |= mask;
            }
            else
            {
                ascii[ofs] &= (byte)(mask ^ 0xFF);
            }
        }

        private void Pack(byte[] ascii)
        {
            int asciiBits = ascii.Length * 6;
            // For example, 5 characters are 30 bits, which round up to 4 bytes.
            int packedBytes = (int)Math.Ceiling((double)asciiBits / 8);

            packedAscii = new byte[packedBytes]; // packed

            for (int k = 0; k < asciiBits; ++k)
            {
                bool bit = GetAsciiBit(k, ascii);
                SetPackedBit(k, bit);
            }
        }

        private void Unpack(out byte[] ascii)
        {
            // With integer division, 3 bytes give 4 characters, and the last of them is built from
            // zero padding bits.
            int packedStrLen = (packedAscii.Length * 8) / 6; // number of characters
            int packedBits = packedStrLen * 6;

            ascii = new byte[packedStrLen];

            for (int k = 0; k < packedBits; ++k)
            {
                bool bit = GetPackedBit(k);
                SetAsciiBit(k, bit, ascii);
            }
            // pad ascii buffer
            for (int k = 0; k < ascii.Length; ++k)
            {
                // Values 0x00 to 0x1F become 0x40 to 0x5F, so a zero padding character reads as
                // '@'.
                if ((ascii[k] & 0x20) == 0)
                {
                    ascii[k] |= 0x40;
                }
            }
        }

        /// <summary>
        /// Returns the difference of the first unequal bytes; if one buffer is a prefix of the
        /// other, the shorter one sorts first.
        /// </summary>
        public int CompareTo(PackedAscii other)
        {
            for (int i = 0; i < packedAscii.Length && i < other.packedAscii.Length; ++i)
            {
                if (packedAscii[i] != other.packedAscii[i])
                {
                    return packedAscii[i] - other.packedAscii[i];
                }
            }
            return packedAscii.Length - other.packedAscii.Length;
        }
    }
}
