/*
 * Parses the reply to command 244. It holds three 16-bit revision numbers followed by two
 * fixed-width UTF-8 text fields, and all of them are read at fixed offsets.
 */
using Hart.Universal;
using System.Text;

namespace Hart.MptSpecific.Commands
{
    public class Command244 : HartCommand
    {
        public Command244(Device device)
            : base(244, device, "Read revisions")
        {
        }

        public override bool SetData(byte[] data)
        {
            // The reply must cover bytes 0 to 24: six bytes for the revisions, then the date at
            // bytes 6 to 17 and the description at 18 to 24.
            if (data.Length < 25)
                return false;

            MasterRev = HartCommand.GetUInt16Value(data, 0);
            SlaveRev = HartCommand.GetUInt16Value(data, 2);
            CpuRev = HartCommand.GetUInt16Value(data, 4);
            var enc = new UTF8Encoding();
            // The width is fixed, so any padding bytes in the field stay in the string.
            CpuCompileDate = enc.GetString(data, 6, 12);
            CpuRevDescription = enc.GetString(data, 18, 7);
            return true;
        }

        public ushort MasterRev { get; private set; }
        public ushort SlaveRev { get; private set; }
        public ushort CpuRev { get; private set; }
        public string CpuCompileDate { get; private set; }
        public string CpuRevDescription { get; private set; }
    }
}
