using System;
using System.Text;

namespace HartUniversalCommandsLib
{
    /// <summary>
    /// HART 7 universal command 22, Write Long Tag: 32 ISO Latin-1 characters, NUL-padded; longer
    /// text is cut. The reply echoes the tag the device stored.
    /// </summary>
    public class Command22 : Command20
    {
        private readonly string longTag;

        public Command22(HartUniversalDevice device, String longTag)
            : this(22, device, longTag, "Write long tag")
        {
        }

        protected Command22(byte cmdNo, HartUniversalDevice device, String longTag, String description)
            : base(cmdNo, device, description)
        {
            this.longTag = longTag ?? string.Empty;
        }

        public override Byte[] GetData()
        {
            var buf = new Byte[LongTagSize];
            var text = longTag.Length > LongTagSize ? longTag.Substring(0, LongTagSize) : longTag;
            Encoding.GetEncoding(28591).GetBytes(text, 0, text.Length, buf, 0);
            return buf;
        }
    }
}
