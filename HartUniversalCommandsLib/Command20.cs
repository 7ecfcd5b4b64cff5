using System;
using System.Text;

namespace HartUniversalCommandsLib
{
    /// <summary>
    /// HART 7 universal command 20, Read Long Tag: the reply holds the 32-character ISO Latin-1
    /// long tag, padded with NULs or spaces.
    /// </summary>
    public class Command20 : HartCommand
    {
        internal const int LongTagSize = 32;

        public Command20(HartUniversalDevice device)
            : base(20, device, "Read long tag")
        {
        }

        protected Command20(byte cmdNo, HartUniversalDevice device, String description)
            : base(cmdNo, device, description)
        {
        }

        public override Boolean SetData(Byte[] data)
        {
            if (data.Length < LongTagSize)
                return false;
            d.LongTag = Encoding.GetEncoding(28591).GetString(data, 0, LongTagSize).TrimEnd('\0', ' ');
            return true;
        }
    }
}
