/*
 * Writes the final assembly number: GetData sends it as three big-endian bytes, and SetData stores
 * the echoed value in the device.
 */
using System;
using System.Text;
using CommandTransactionLib;
using CommonsLib;
using Converters = ConvertersLib.Converters;

namespace HartUniversalCommandsLib
{
    public class Command19 : HartCommand
    {
        public Command19(HartUniversalDevice device, UInt32 finalAssemblyNumber)
            : base(19, device, StringRes.Command19Description)
        {
            this.finalAssemblyNumber = finalAssemblyNumber;
        }

        #region ICommand implementation

        public override Byte[] GetData()
        {
            // GetBytes uses the machine's byte order. On a little-endian machine, bytes 2, 1 and 0
            // are the value's low three bytes, most significant first, so 0x010203 is sent as 01
            // 02 03. Any value above 0xFFFFFF loses its top byte.
            Byte[] buf = BitConverter.GetBytes(finalAssemblyNumber);
            return new Byte[] {buf[2], buf[1], buf[0]};
        }

        public override Boolean SetData(Byte[] data)
        {
            if (data.Length >= 3)
            {
                // Rebuilds the echoed 24-bit value the same way Command16 does.
                var buf = new Byte[4];
                buf[3] = 0;
                buf[2] = data[0];
                buf[1] = data[1];
                buf[0] = data[2];
                d.FinalAssemblyNumber = BitConverter.ToUInt32(buf, 0);
                return true;
            }
            return false;
        }

        #endregion

        #region Implementation

        private UInt32 finalAssemblyNumber;

        #endregion
    }
}
