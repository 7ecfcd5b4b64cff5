/*
 * Builds command 11's request data: the tag, padded to eight characters, packed six bits per
 * character into six bytes.
 */
namespace HartUniversalCommandsLib.Commands
{
    public class Command11 : Command0
    {
        private readonly PackedAscii _tag;

        public Command11(HartUniversalDevice device, string tag)
            : base(11, device, "Read unique identifier associated with TAG")
        {
            _tag = new PackedAscii(tag.PadRight(8), 8);
        }

        public override byte[] GetData()
        {
            return _tag.Buffer;
        }
    }
}
