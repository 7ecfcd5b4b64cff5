/*
 * Stores text as packed six-bit characters, four characters to every three bytes. The string
 * constructor fixes the length, upper-cases the text and calls Pack, which moves each character's
 * low six bits to the positions given by the tables in GetPackedBit and SetPackedBit. ToString
 * calls Unpack, which reverses that mapping and rebuilds seven-bit ASCII. CompareTo orders values
 * by their packed bytes.
 */
using System;
using System.Text;

namespace HartUniversalCommandsLib
{
    public class PackedAscii : IComparable<PackedAscii>
    {
        /// <summary>
        /// Stays null with the parameterless constructor, because only the other constructors fill
        /// it.
        /// </summary>
        private byte[] _packedAscii;

        public PackedAscii()
        {
        }

        /// <summary>
        /// Pads with spaces or cuts the text to exactly length characters before packing; "?" with
        /// length 1 gives 6 bits, stored in one byte.
        /// </summary>
        public PackedAscii(string ascii, int length)
        {
            if (ascii.Length < length)
            {
                ascii += new string(' ', length - ascii.Length);
            }
            else if (ascii.Length > length)
            {
                ascii = ascii.Substring(0, length);
            }
            // Only the low six bits of each character are kept, and Unpack rebuilds letters only
            // in the upper-case range, so the text must be upper-cased first.
            var encoding = Encoding.ASCII.GetBytes(ascii.ToUpper());
            Pack(encoding);
        }

        /// <summary>
        /// Both byte constructors copy their input, so later changes to the caller's array do not
        /// reach this object.
        /// </summary>
        public PackedAscii(byte[] packed)
        {
            _packedAscii = new byte[packed.Length];
            packed.CopyTo(_packedAscii, 0);
        }

        public PackedAscii(byte[] packed, int index, int length)
        {
            _packedAscii = new byte[length];
            Array.Copy(packed, index, _packedAscii, 0, length);
        }

        public override string ToString()
        {
            byte[] result;
            Unpack(out result);
            return Encoding.ASCII.GetString(result, 0, result.Length);
        }

        public byte[] Buffer => _packedAscii;

        /// <summary>
        /// Each 24-bit group holds four characters in three bytes; for each of the group's 24
        /// positions, the two tables give its bit number and its byte within the group.
        /// </summary>
        private bool GetPackedBit(int index)
        {
            int[] bitNumberMask =
            {
                2, 3, 4, 5, 6, 7, //  0 - 5
                4, 5, 6, 7, // 6 - 9
                0, 1, // 10 - 11
                6, 7, // 12 - 13
                0, 1, 2, 3, // 14 - 17
                0, 1, 2, 3, 4, 5, // 18 - 23
            };

            int[] byteNumberOffset =
            {
                0, 0, 0, 0, 0, 0, //  0 - 5
                1, 1, 1, 1,       //  6 - 9
                0, 0,             // 10 - 11
                2, 2,             // 12 - 13
                1, 1, 1, 1,       // 14 - 17
                2, 2, 2, 2, 2, 2  // 18 - 23
            };

            int bitOffset = index % 24;
            int bitNumber = bitNumberMask[bitOffset];
            // Each earlier group adds three bytes. For example, index 30 falls in group 1 at
            // offset 6, giving byte 1 + 3 = 4 and bit 4.
            int byteNumber = byteNumberOffset[bitOffset] + ((index / 24) * 3);
            byte bitMask = (byte)(1 << bitNumber);
            return (_packedAscii[byteNumber] & bitMask) >> bitNumber == 1;
        }

        /// <summary>
        /// Uses the same tables as GetPackedBit; the two must match for Unpack to reverse Pack.
        /// </summary>
        private void SetPackedBit(int index, bool bit)
        {
            int[] bitNumberMask =
            {
                2, 3, 4, 5, 6, 7, //  0 - 5
                4, 5, 6, 7, // 6 - 9
                0, 1, // 10 - 11
                6, 7, // 12 - 13
                0, 1, 2, 3, // 14 - 17
                0, 1, 2, 3, 4, 5, // 18 - 23
            };

            int[] byteNumberOffset =
            {
                0, 0, 0, 0, 0, 0, //  0 - 5
                1, 1, 1, 1,       //  6 - 9
                0, 0,             // 10 - 11
                2, 2,             // 12 - 13
                1, 1, 1, 1,       // 14 - 17
                2, 2, 2, 2, 2, 2  // 18 - 23
            };

            int bitOffset = index % 24;
            int bitNumber = bitNumberMask[bitOffset];
            int byteNumber = byteNumberOffset[bitOffset] + ((index / 24) * 3);
            byte bitMask = (byte)(1 << bitNumber);
            if (bit)
            {
                _packedAscii[byteNumber] |= bitMask;
            }
            else
            {
                _packedAscii[byteNumber] &= (byte)(bitMask ^ 0xFF);
            }
        }

        private static bool GetAsciiBit(int index, byte[] ascii)
        {
            // Splits a character-bit index into a byte and a bit from 0 to 5, so bits 6 and 7 of
            // each byte are never read.
            int byteNumber = Math.DivRem(index, 6, out var bitNumber);
            return ((ascii[byteNumber] & (1 << bitNumber)) >> bitNumber) == 1;
        }

        private static void SetAsciiBit(int index, bool bit, byte[] ascii)
        {
            int byteNumber = Math.DivRem(index, 6, out var bitNumber);
            byte bitMask = (byte)(1 << bitNumber);
            if (bit)
            {
                ascii[byteNumber] |= bitMask;
            }
            else
            {
                ascii[byteNumber] &= (byte)(bitMask ^ 0xFF);
            }
        }

        private void Pack(byte[] ascii)
        {
            int bitCount = ascii.Length * 6;
            // Rounds up so a partial last group still has room: 8 characters give 48 bits and 6
            // bytes, and 3 characters give 18 bits and 3 bytes.
            int byteCount = (int)Math.Ceiling(bitCount / 8.0);
            _packedAscii = new byte[byteCount];

            for (int index = 0; index < bitCount; index++)
            {
                bool bit = GetAsciiBit(index, ascii);
                SetPackedBit(index, bit);
            }
        }

        private void Unpack(out byte[] ascii)
        {
            // Integer division gives the number of whole characters that fit: 6 bytes give 8
            // characters, and 1 byte gives 1.
            int byteCount = _packedAscii.Length * 8 / 6;
            int bitCount = byteCount * 6;
            ascii = new byte[byteCount];

            for (int index = 0; index < bitCount; index++)
            {
                bool bit = GetPackedBit(index);
                SetAsciiBit(index, bit, ascii);
            }

            for (int index = 0; index < ascii.Length; index++)
            {
                // A six-bit value with bit 5 clear gets bit 6 set, so 0x01 becomes 0x41 ('A'),
                // while 0x20 (a space) stays as it is.
                if ((ascii[index] & 0b100000) == 0)
                {
                    ascii[index] |= 0b1000000;
                }
            }
        }

        /// <summary>
        /// Returns the difference of the first unequal pair of packed bytes; if one buffer is a
        /// prefix of the other, the shorter one sorts first.
        /// </summary>
        public int CompareTo(PackedAscii other)
        {
            for (int index = 0; index < _packedAscii.Length && index < other._packedAscii.Length; index++)
            {
                if (_packedAscii[index] != other._packedAscii[index])
                {
                    return _packedAscii[index] - other._packedAscii[index];
                }
            }
            return _packedAscii.Length - other._packedAscii.Length;
        }
    }
}
