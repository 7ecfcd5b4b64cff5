/*
 * Decodes the reply to device command 145 into five device settings. SetData reads the first five
 * reply bytes in a fixed order, casts each one to its own enum type and stores it in a property
 * that only this class can set.
 */
using Hart.Universal;
using CjcTypes = Li24HartCommandsLib.CJCTypes;
using InputRanges = Li24HartCommandsLib.InputRanges;
using MeasureTypeCodes = Li24HartCommandsLib.MeasureTypeCodes;
using SensorConnections = Li24HartCommandsLib.SensorConnections;
using SensorTypes = Li24HartCommandsLib.SensorTypes;

namespace Hart.MptSpecific.Commands
{
    public class Command145 : HartCommand
    {
        public Command145(Device device)
            : base(145, device, "Read: InputRange, SensorConnection, CJCType, SensorType, MeasureType")
        {
        }

        public InputRanges InputRange { get; private set; }
        public SensorConnections SensorConnection { get; private set; }
        public CjcTypes CjcType {get; private set; }
        public SensorTypes SensorType { get; private set; }
        public MeasureTypeCodes MeasureType { get; private set; }


        public override bool SetData(byte[] data)
        {
            // A reply shorter than five bytes returns false and leaves every property at its
            // earlier value. Bytes after the fifth are ignored.
            if (data.Length < 5)
                return false;
            // A C# enum cast does not check its range, so a code that has no named member is kept
            // as a raw enum value.
            InputRange = (InputRanges)data[0];
            SensorConnection = (SensorConnections)data[1];
            CjcType = (CjcTypes)data[2];
            SensorType = (SensorTypes)data[3];
            MeasureType = (MeasureTypeCodes)data[4];
            return true;
        }
    }
}
