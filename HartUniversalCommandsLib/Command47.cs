/*
 * Sends a transfer function code as one byte and stores the code echoed in the reply in the
 * device.
 */
using System;
using CommandTransactionLib;

namespace HartUniversalCommandsLib
{
    public class Command47 : HartCommand
    {
        public Command47(HartUniversalDevice device, TransferFunctionCodes functionCodes)
            : base(47, device, StringRes.Command47Description)
        {
            this.functionCodes = functionCodes;
        }

        #region ICommand implementation

        public override Byte[] GetData()
        {
            return new Byte[]{(Byte)functionCodes};
        }

        public override Boolean SetData(Byte[] data)
        {
            // An empty reply returns false. The first byte is cast to TransferFunctionCodes with
            // no range check, so values the enum does not name pass through unchanged.
            if (data.Length >= 1)
            {
                d.TransferFunctionCode = (TransferFunctionCodes)data[0];
                return true;
            }
            return false;
        }

        #endregion

        #region Implementation

        private TransferFunctionCodes functionCodes;

        #endregion
    }
}
