/*
 * Parses the HART command 3 reply into the device: loop current followed by up to four variables,
 * each a units byte plus a float.
 */
using System;
using CommandTransactionLib;
using CommonsLib;
using Converters = ConvertersLib.Converters;

namespace HartUniversalCommandsLib
{
    public class Command3 : HartCommand
    {
        public Command3(HartUniversalDevice device)
            : base(3, device, StringRes.Command3Description)
        {
        }

        #region ICommand implementation

        public override Boolean SetData(Byte[] data)
        {
            // Fourteen bytes cover the current plus the primary and secondary variables. Anything
            // shorter returns false with nothing updated.
            if (data.Length < 14)
                return false;

            d.Current = Converters.GetFloat(data, 0);
            d.PVUnitsCode = (UnitsCodes) data[4];
            d.PrimaryVariable = Converters.GetFloat(data, 5);
            d.SVUnitsCode = (UnitsCodes) data[9];
            d.SecondVariable = Converters.GetFloat(data, 10);
            // Each further variable adds 5 bytes, so a 19-byte reply updates the third variable
            // but leaves the fourth as it was.
            if (data.Length >= 19)
            {
                d.TVUnitsCode = (UnitsCodes) data[14];
                d.ThirdVariable = Converters.GetFloat(data, 15);
            }
            if (data.Length >= 24)
            {
                d.FVUnitsCode = (UnitsCodes) data[19];
                d.FourthVariable = Converters.GetFloat(data, 20);
            }
            return true;
        }

        #endregion
    }
}
