/*
 * Parses the reply to HART command 1, storing the primary variable and its units code in the
 * device.
 */
using System;
using CommandTransactionLib;
using CommonsLib;
using Converters = ConvertersLib.Converters;

namespace HartUniversalCommandsLib
{
    public class Command1 : HartCommand
    {
        public Command1(HartUniversalDevice device)
            : base(1, device, StringRes.Command1Description)
        {
        }

        #region ICommand implementation

        public override Boolean SetData(Byte[] data)
        {
            // One units byte plus a 4-byte float needs at least 5 bytes. Anything shorter returns
            // false and the device is not updated.
            if (data.Length >= 5)
            {
                d.PVUnitsCode = (UnitsCodes)data[0];
                d.PrimaryVariable = Converters.GetFloat(data, 1);
                return true;
            }
            return false;
        }

        #endregion
    }
}
