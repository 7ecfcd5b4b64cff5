/*
 * Sends a units code as a single byte and only checks that the reply is not empty.
 */
using System;
using CommandTransactionLib;

namespace HartUniversalCommandsLib
{
    public class Command44 : HartCommand
    {
        public Command44(HartUniversalDevice device, UnitsCodes unitCodes)
            : base(44, device, StringRes.Command44Description)
        {
            this.unitCodes = unitCodes;
        }

        #region ICommand implementation

        public override Byte[] GetData()
        {
            return new Byte[]{(Byte)unitCodes};
        }

        public override Boolean SetData(Byte[] data)
        {
            // The reply only has to contain one byte. Its content is not stored, so this command
            // never updates the device's units code.
            if (data.Length >= 1)
                return true;
            return false;
        }

        #endregion

        #region Implementation

        private UnitsCodes unitCodes;

        #endregion
    }
}
