/*
 * Parses the reply to HART command 12 into the device's packed-ASCII message.
 */
using System;
using CommandTransactionLib;
using CommonsLib;

namespace HartUniversalCommandsLib
{
    public class Command12 : HartCommand
    {
        public Command12(HartUniversalDevice device)
            : base(12, device, StringRes.Command12Description)
        {
        }

        #region ICommand implementation

        public override Boolean SetData(Byte[] data)
        {
            // The whole reply, including any bytes past the first 24, is handed to PackedAscii.
            if (data.Length >= 24)
            {
                d.Message = new PackedAscii(data);
                return true;
            }
            return false;
        }

        #endregion
    }
}
