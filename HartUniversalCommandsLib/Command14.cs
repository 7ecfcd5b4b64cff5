/*
 * Parses the HART command 14 reply into the device's sensor serial number and limit units, plus
 * the upper limit, lower limit and minimum span floats.
 */
using System;
using CommandTransactionLib;
using CommonsLib;
using Converters = ConvertersLib.Converters;

namespace HartUniversalCommandsLib
{
    public class Command14 : HartCommand
    {
        public Command14(HartUniversalDevice device)
            : base(14, device, StringRes.Command14Description)
        {
        }

        #region ICommand implementation

        public override Boolean SetData(Byte[] data)
        {
            // The serial is 24 bits at 0–2 and the units byte is at 3. Three 4-byte floats follow
            // at 4, 8 and 12 and end at byte 15, hence the 16-byte minimum.
            if (data.Length >= 16)
            {
                d.SensorSerialNumber = Converters.GetInt24(data, 0);
                d.SensorLimitUnitsCode = (UnitsCodes)data[3];
                d.UpperSensorLimit = Converters.GetFloat(data, 4);
                d.LowerSensorLimit = Converters.GetFloat(data, 8);
                d.MinimumSpan = Converters.GetFloat(data, 12);
                return true;
            }
            return false;
        }

        #endregion
    }
}
