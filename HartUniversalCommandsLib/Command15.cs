/*
 * Parses the HART command 15 reply into the device. It copies the alarm select, transfer function
 * and PV units codes, the upper and lower range values, the damping value, and the write-protect
 * and private-label codes.
 */
using System;
using CommandTransactionLib;
using CommonsLib;
using HartFrameLib;
using Converters = ConvertersLib.Converters;

namespace HartUniversalCommandsLib
{
    public class Command15 : HartCommand
    {
        public Command15(HartUniversalDevice device)
            : base(15, device, StringRes.Command15Description)
        {
        }

        #region ICommand implementation

        public override Boolean SetData(Byte[] data)
        {
            // The floats start at 3, 7 and 11 and end at byte 14. The two single-byte codes at 15
            // and 16 make 17 bytes the minimum, and any shorter reply returns false.
            if (data.Length >= 17)
            {
                d.AlarmSelectCode = data[0];
                d.TransferFunctionCode = (TransferFunctionCodes)data[1];
                d.PVUnitsCode = (UnitsCodes)data[2];
                d.UpperRangeValue = Converters.GetFloat(data, 3);
                d.LowerRangeValue = Converters.GetFloat(data, 7);
                d.DampingValue = Converters.GetFloat(data, 11);
                d.WriteProtectCode = data[15];
                d.PrivateLabelDistributorCode = data[16];
                return true;
            }
            return false;
        }

        #endregion
    }
}
