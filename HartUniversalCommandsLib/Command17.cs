/*
 * Writes a packed-ASCII message: GetData sends the prepared message buffer, and SetData stores the
 * device's echoed message (at least 24 bytes) in the shared device. The string constructor packs
 * the text with a length of 32, just as Command18 packs its tag with 8 and its descriptor with 16.
 */
using System;
using CommandTransactionLib;
using CommonsLib;
using HartFrameLib;

namespace HartUniversalCommandsLib
{
    public class Command17 : HartCommand
    {
        public Command17(HartUniversalDevice device, String message)
            : base(17, device, StringRes.Command17Description)
        {
            this.message = new PackedAscii(message, 32);
        }

        public Command17(HartUniversalDevice device, PackedAscii message)
            : base(17, device, StringRes.Command17Description)
        {
            this.message = message;
        }

        #region ICommand implementation

        public override Byte[] GetData()
        {
            return message.Buffer;
        }

        public override Boolean SetData(Byte[] data)
        {
            if (data.Length >= 24)
            {
                d.Message = new PackedAscii(data);
                return true;
            }
            return false;
        }

        #endregion

        #region Implementation

        private PackedAscii message;

        #endregion
    }
}
