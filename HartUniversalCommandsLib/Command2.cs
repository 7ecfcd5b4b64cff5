/*
 * Parses the HART command 2 reply into the device's loop current and percent of range.
 */
using System;
using CommandTransactionLib;
using CommonsLib;
using Converters = ConvertersLib.Converters;

namespace HartUniversalCommandsLib
{
    public class Command2 : HartCommand
    {
        public Command2(HartUniversalDevice device)
            : base(2, device, StringRes.Command2Description)
        {
        }

        #region ICommand implementation

        public override Boolean SetData(Byte[] data)
        {
            // Two 4-byte floats at offsets 0 and 4 need 8 bytes. A shorter reply returns false.
            if (data.Length >= 8)
            {
                d.Current = Converters.GetFloat(data, 0);
                d.PercentOfRange = Converters.GetFloat(data, 4);
                return true;
            }
            return false;
        }

        #endregion
    }
}
