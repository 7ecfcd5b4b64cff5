/*
 * Builds command 21's request data: the long tag, cut to 32 characters, UTF-8 encoded into a fixed
 * 32-byte buffer.
 */
using System.Text;

namespace HartUniversalCommandsLib.Commands
{
    public class Command21 : Command0
    {
        const int DataSize = 32;

        private readonly string _longTag;

        public Command21(HartUniversalDevice device, string longTag) : base(21, device, "Read unique identifier associated with Long Tag")
        {
            if (longTag.Length > DataSize)
            {
                longTag = longTag.Substring(0, DataSize);
            }

            _longTag = longTag;
        }

        public override byte[] GetData()
        {
            // Bytes past the encoded text stay zero, so a 5-character ASCII tag gives 5 text bytes
            // followed by 27 zeros.
            var result = new byte[DataSize];   
            var encoding = new UTF8Encoding();
            encoding.GetBytes(_longTag, 0, _longTag.Length, result, 0);
            return result;
        }
    }
}
