/*
 * Builds command 189 with a subcommand: the request carries a zero, four fixed bytes, an execute
 * time of 2 and the subcommand.
 */
using HartUniversalCommandsLib;
using Li24SilSpecificLib.Properties;

namespace Li24SilSpecificLib.Commands
{
    public class Command189 : HartCommand
    {
        private readonly byte _subcmd;
        private readonly byte _executeTime;

        public Command189(HartUniversalDevice device, byte subcmd) : base(189, device, Resources.Command189Description)
        {
            _subcmd = subcmd;
            _executeTime = 2;
        }

        public override byte[] GetData()
        {
            return new byte[] { (byte)0, 0x22, 0x44, 0x66, 0x88, _executeTime, _subcmd };
        }

        public override bool SetData(byte[] data)
        {
            // The reply is accepted only if it echoes the execute time and then the subcommand;
            // bytes after index 1 are ignored and a shorter reply fails.
            return data.Length >= 2 && _executeTime == data[0] && _subcmd == data[1];
        }
    }
}
