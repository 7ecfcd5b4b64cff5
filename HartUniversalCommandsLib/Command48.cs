/*
 * Parses the HART command 48 status reply piece by piece. Each field is stored only when the reply
 * reaches it, and the method returns true even for an empty reply.
 */
using System;
using CommandTransactionLib;
using CommonsLib;
using HartFrameLib;
using Converters = ConvertersLib.Converters;

namespace HartUniversalCommandsLib
{
    public class Command48 : HartCommand
    {
        public Command48(HartUniversalDevice device)
            : base(48, device, StringRes.Command48Description)
        {
        }

        #region ICommand implementation

        public override Boolean SetData(Byte[] data)
        {
            // Bytes 0–5 fill the first six entries of the device's TransmitterSpecificStatus
            // array.
            if (data.Length >= 6)
                Array.Copy(data, 0, d.TransmitterSpecificStatus, 0, 6);
            if (data.Length >= 8)
            {
                d.OperatingMode1 = (OperatingModeCodes)data[6];
                d.OperatingMode2 = (OperatingModeCodes)data[7];
            }
            // Two 24-bit values occupy bytes 8–10 and 11–13, so both need the full 14 bytes.
            if (data.Length >= 14)
            {
                d.AnalogOutputSaturated = new _24BitUInt(data, 8);
                d.AnalogOutputFixed = new _24BitUInt(data, 11);
            }

            // Bytes past offset 14, at most 11 of them, go into entries 6 onward. A 20-byte reply
            // copies data[14..19] into entries 6–11, while a 30-byte reply copies only 11 bytes.
            var len = data.Length - 14;
            if (len > 0)
            {
                len = (len > 11)
                          ? 11
                          : len;
                Array.Copy(data, 14, d.TransmitterSpecificStatus, 6, len);
            }
            return true;
        }

        public override void InjectStatusDescription(CommandSpecificStatus status)
        {
            status.AddDescription(8, StringRes.Command48Status8Description);
        }

        #endregion

    }
}
