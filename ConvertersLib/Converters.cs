/*
 * Static helpers that move numbers between byte arrays and .NET values. Most of them read or write
 * big-endian data through BitConverter, which uses the machine's byte order, so they assume a
 * little-endian host. The IEE754_2_MSP430 and MSP430_2_IEE754 pair converts Single values to and
 * from another four-byte float layout, each undoing the other's steps in reverse order. The string
 * parsers return 0 instead of failing.
 */
using System;
using System.Text;

namespace ConvertersLib {
    public static class Converters {
        #region Reverse
        /// <summary>
        /// Returns a new array with the byte order fully reversed and leaves the input unchanged;
        /// {1,2,3,4} gives {4,3,2,1}.
        /// </summary>
        public static Byte[] SwapBytes(Byte[] buf) {
            Byte[] result = new byte[buf.Length];

            for(int i = 0, j = buf.Length - 1; i < buf.Length; i++, j--) {
                result[j] = buf[i];
            }

            return result;
        }

        /// <summary>
        /// Exchanges the two 2-byte halves without reversing the bytes inside each half, so
        /// {1,2,3,4} becomes {3,4,1,2}; any other length returns null.
        /// </summary>
        public static Byte[] SwapWords(Byte[] buf) {
            if (buf.Length == 4) {
                Byte[] result = new Byte[4];
                result[0] = buf[2];
                result[1] = buf[3];
                result[2] = buf[0];
                result[3] = buf[1];
                return result;
            }
            else
                return null;
        }
        
        /// <summary>
        /// BitConverter yields four bytes for a float, so the null branch of the array overload is
        /// not reached here.
        /// </summary>
        public static Single SwapWords(Single value) {
            Byte[] bytes = BitConverter.GetBytes(value);
            Byte[] reversed = SwapWords(bytes);
            return BitConverter.ToSingle(reversed, 0);
        }
        #endregion
        #region Conversion from/to byte array

        /// <summary>
        /// Reads four bytes at index as a big-endian float by storing them in reverse, so
        /// BitConverter on a little-endian host reads them correctly; index + 3 must lie inside the
        /// buffer.
        /// </summary>
        public static Single GetFloat(Byte[] buffer, int index) {
            Byte[] reversed = new Byte[4];
            reversed[3] = buffer[index++];
            reversed[2] = buffer[index++];
            reversed[1] = buffer[index++];
            reversed[0] = buffer[index++];

            return BitConverter.ToSingle(reversed, 0);
        }

        /// <summary>
        /// Mirror of GetFloat: writes the most significant byte first and overwrites buffer[index]
        /// through buffer[index + 3].
        /// </summary>
        public static void SetFloat(Single value, Byte[] buffer, int index) {
            Byte[] _bytes = BitConverter.GetBytes(value);
            buffer[index++] = _bytes[3];
            buffer[index++] = _bytes[2];
            buffer[index++] = _bytes[1];
            buffer[index] = _bytes[0];
        }

        /// <summary>
        /// Reads a big-endian 16-bit value; the bytes 0x12, 0x34 give 0x1234 = 4660.
        /// </summary>
        public static UInt16 GetUInt16(Byte[] buffer, int index) {
            Byte[] byteBuffer = new byte[2];
            byteBuffer[1] = buffer[index++];
            byteBuffer[0] = buffer[index++];
            return BitConverter.ToUInt16(byteBuffer, 0);
        }
        /// <summary>
        /// Places three big-endian bytes in the low three bytes of a buffer whose top byte stays
        /// zero, so the result is in 0..16777215; 01 02 03 gives 66051.
        /// </summary>
        public static UInt32 GetInt24(Byte[] buffer, int index) {
            Byte[] byteBuffer = new Byte[4];
            byteBuffer[2] = buffer[index++];
            byteBuffer[1] = buffer[index++];
            byteBuffer[0] = buffer[index++];
            return BitConverter.ToUInt32(byteBuffer, 0);
        }
        #endregion

        #region 

        /// <summary>
        /// Swaps bytes within each 2-byte pair, so {a,b,c,d} becomes {b,a,d,c}, and returns four
        /// zero bytes for shorter input. The swap is its own inverse, which lets MSP430_2_IEE754
        /// undo the last step of IEE754_2_MSP430.
        /// </summary>
        private static Byte[] BigEndian(Byte[] dword) {
            Byte[] b = new Byte[4];
            if (dword.Length < 4)
                return b;

            b[0] = dword[1];
            b[1] = dword[0];
            b[2] = dword[3];
            b[3] = dword[2];

            return b;
        }
        

        /// <summary>
        /// After SwapBytes, byte 0 holds the sign and the upper seven exponent bits, and the top
        /// bit of byte 1 holds the lowest exponent bit. The code moves the whole exponent into byte
        /// 0, moves the sign to the top of byte 1 and adds one to a nonzero exponent. For 1.0f, 3F
        /// 80 00 00 becomes 7F 00 00 00, then 80 00 00 00, and BigEndian returns 00 80 00 00.
        /// </summary>
        public static Byte[] IEE754_2_MSP430(Single value) {
            Byte[] ieee754 = BitConverter.GetBytes(value);
            ieee754 = SwapBytes(ieee754);
            Byte[] msp430 = new byte[4];
            ieee754.CopyTo(msp430, 0);

            // Here TLTH is the lowest exponent bit and E is the sign bit; both are read before the
            // shift, which drops the sign.
            bool TLTH = (msp430[1] & 0x80) == 0x80;
            bool E = (msp430[0] & 0x80) == 0x80;
            msp430[0] <<= 1;
            if (TLTH)
                msp430[0] |= 0x01;
            else
                msp430[0] &= 0xFE;

            if (E)
                msp430[1] |= 0x80;
            else
                msp430[1] &= 0x7F;

            // A zero exponent, as in 0.0f, stays zero instead of being incremented.
            if (msp430[0] != 0)
                msp430[0]++;

            return BigEndian(msp430);
        }

        public static void IEE754_2_MSP430(Single value, Byte[] buffer, int index) {
            Byte[] msp430 = IEE754_2_MSP430(value);
            msp430.CopyTo(buffer, index);
        }

        /// <summary>
        /// Undoes the pair swap, subtracts one from a nonzero exponent, moves the exponent's low
        /// bit back to byte 1 and the sign back to byte 0. For 00 80 00 00 this gives 3F 80 00 00,
        /// which is reversed for BitConverter and yields 1.0f.
        /// </summary>
        public static Single MSP430_2_IEE754(Byte[] msp430, int index) {
            Byte[] ieee754 = new Byte[4];
            Array.Copy(msp430, index, ieee754, 0, 4);
            ieee754 = BigEndian(ieee754);

            if (ieee754[0] != 0)
                ieee754[0]--;

            // In this direction TLTH holds the sign, so it is read before bit 7 of byte 1 is
            // overwritten.
            bool TLTH = (ieee754[1] & 0x80) == 0x80;
            bool LSB01 = (ieee754[0] & 0x01) == 0x01;
            ieee754[0] >>= 1;
            if (LSB01)
                ieee754[1] |= 0x80;
            else
                ieee754[1] &= 0x7F;

            if (TLTH)
                ieee754[0] |= 0x80;
            else
                ieee754[0] &= 0x7F;            

            ieee754 = SwapBytes(ieee754);
            return BitConverter.ToSingle(ieee754, 0);
        }

        #endregion

        /// <summary>
        /// Returns 0 both for "0" and for text that does not parse, including null.
        /// </summary>
        public static int ToInt(string value) {
            int result;
            if (Int32.TryParse(value, out result))
                return result;
                

            return 0;
        }

        /// <summary>
        /// Double.TryParse uses the current culture, so the accepted decimal separator depends on
        /// machine settings.
        /// </summary>
        public static double ToDouble(string value) {
            double result;
            if (Double.TryParse(value, out result))
                return result;
            
            return (double)0;
        }

        /// <summary>
        /// Lists the 1-based positions of the set bits among indexes 0..23; bits 0 and 2 give "1,
        /// 3", and no set bits give an empty string. The condition flag adds a separator only
        /// before the second and later entries.
        /// </summary>
        public static string GetFlagsIndices(CommonsLib._24BitUInt value) {
            StringBuilder result = new StringBuilder();
            bool condition = false;

            for (int i = 0; i < 24; i++) {
                if (value[i]) {
                    if (condition)
                        result.Append(", ");
                    result.Append((i + 1).ToString());
                    condition = true;
                }
            }

            return result.ToString();
        }
    }
}
