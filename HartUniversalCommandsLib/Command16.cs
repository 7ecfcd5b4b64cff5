/*
 * Parses the HART command 16 reply into the device's final assembly number.
 */
using System;
using CommandTransactionLib;
using CommonsLib;
using HartFrameLib;

namespace HartUniversalCommandsLib
{
    public class Command16 : HartCommand
    {
        public Command16(HartUniversalDevice device)
            : base(16, device, StringRes.Command16Description)
        {
        }

        #region ICommand implementation

        public override Boolean SetData(Byte[] data)
        {
            if (data.Length >= 3)
            {
                // The three big-endian bytes go into the low bytes of a four-byte buffer whose top
                // byte is zero. On a little-endian machine, 00 01 02 yields 258.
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
    }
}
