/*
 * Writes tag, descriptor and date. GetData lays out a 21-byte request, and SetData stores the
 * reply, which uses the same layout, in the device. The string constructor packs the tag with
 * length 8 and the descriptor with length 16, to go in the 6-byte and 12-byte slots that both
 * methods use.
 */
using System;
using System.Collections.Generic;
using CommandTransactionLib;
using CommonsLib;
using HartFrameLib;

namespace HartUniversalCommandsLib
{
    public class Command18 : HartCommand
    {
        public Command18(HartUniversalDevice device, String tag, String descriptor, DateTime date)
            : base(18, device, StringRes.Command18Description)
        {
            this.tag = new PackedAscii(tag, 8);
            this.descriptor = new PackedAscii(descriptor, 16);
            this.date = date;
        }

        public Command18(HartUniversalDevice device, PackedAscii tag, PackedAscii descriptor, DateTime date)
            : base(18, device, StringRes.Command18Description)
        {
            this.tag = tag;
            this.descriptor = descriptor;
            this.date = date;
        }

        #region ICommand implementation

        public override Byte[] GetData()
        {
            // The tag goes at 0 and the descriptor at 6. Day, month and year minus 1900 follow at
            // 18–20, and they are written last, so they hold those positions. The year must lie in
            // 1900–2155 to fit its single byte.
            var buf = new Byte[21];
            tag.Buffer.CopyTo(buf, 0);
            descriptor.Buffer.CopyTo(buf, 6);
            buf[18] = (Byte) date.Day;
            buf[19] = (Byte) date.Month;
            buf[20] = (Byte) (date.Year - 1900);
            return buf;
        }

        public override Boolean SetData(Byte[] data)
        {
            if (data.Length >= 21)
            {
                d.Tag = new PackedAscii(data, 0, 6);
                d.Descriptor = new PackedAscii(data, 6, 12);
                // A zero day or month byte in the reply makes this constructor throw rather than
                // return false.
                d.Date = new DateTime(data[20] + 1900, data[19], data[18]);
                return true;
            }
            return false;
        }

        #endregion

        #region Implementation

        private PackedAscii tag;
        private PackedAscii descriptor;
        private DateTime date;

        #endregion
    }
}
