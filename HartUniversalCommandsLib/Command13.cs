/*
 * Parses the HART command 13 reply into the device: a packed-ASCII tag and descriptor, plus a date
 * made of a day, a month and a year offset.
 */
using System;
using CommandTransactionLib;
using CommonsLib;

namespace HartUniversalCommandsLib
{
    public class Command13 : HartCommand
    {
        public Command13(HartUniversalDevice device)
            : base(13, device, StringRes.Command13Description)
        {
        }

        #region ICommand implementation

        public override Boolean SetData(Byte[] data)
        {
            if (data.Length >= 21)
            {
                d.Tag = new PackedAscii(data, 0, 6);
                d.Descriptor = new PackedAscii(data, 6, 12);
                // Bytes 18, 19 and 20 hold day, month and years since 1900. A zero day or month
                // makes the DateTime constructor throw instead of returning false.
                d.Date = new DateTime(data[20] + 1900, data[19], data[18]);
                return true;
            }
            return false;
        }

        #endregion
    }
}
