/*
 * Decodes the reply to HART command 244 for an Li24HartDevice: SetData slices the response bytes
 * into three 16-bit revision numbers and two fixed-width ASCII texts, which callers then read from
 * the properties.
 */
using System;
using System.Text;
using HartUniversalCommandsLib;
using ConvertersLib;

namespace Li24HartCommandsLib.Commands {
    public class Command244 : HartCommandWrapper<Li24HartDevice> {
        public Command244(Li24HartDevice device)
            : base(244, device, "Odczyt informacji o rewizjach") { }

        public UInt16 MasterRev { get; private set; }
        public UInt16 SlaveRev { get; private set; }
        public UInt16 CpuRev { get; private set; }
        public String CpuCompileDate { get; set; }
        public String CpuRevDescription { get; set; }

        public override bool SetData(byte[] data) {
            // 25 is 6 bytes of revisions plus 12 of date plus 7 of description; a shorter reply
            // returns false and keeps the earlier values, and null data throws here.
            if (data.Length < 25)
                return false;

            MasterRev = Converters.GetUInt16(data, 0);
            SlaveRev = Converters.GetUInt16(data, 2);
            CpuRev = Converters.GetUInt16(data, 4);
            CpuCompileDate = System.Text.Encoding.ASCII.GetString(data, 6, 12);
            CpuRevDescription = System.Text.Encoding.ASCII.GetString(data, 18, 7);
            return true;
        }
    }
}
