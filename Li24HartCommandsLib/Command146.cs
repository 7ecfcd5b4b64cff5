/*
 * Writes sensor configuration with command 0x92 (146) and applies the reply. The five enum values
 * from the constructor go out as one byte each, in the order Command145 reads them; SetData copies
 * the returned bytes onto the device, and InjectStatusDescription registers texts for status codes
 * 9 to 12.
 */
namespace Li24HartCommandsLib
{
    public class Command146 : HartUniversalCommandsLib.HartCommandWrapper<Li24HartDevice>
    {
        private InputRanges inputRange;
        private SensorConnections sensorConnection;
        private CJCTypes cjcType;
        private SensorTypes sensorType;
        private MeasureTypeCodes measureType;

        public Command146(Li24HartDevice device, InputRanges inputRange, 
            SensorConnections sensorConnection, CJCTypes cjcType, 
            SensorTypes sensorType, MeasureTypeCodes measureType) 
            : base(0x92, device, StringRes.Command146Description)
        {
            this.inputRange = inputRange;
            this.sensorConnection = sensorConnection;
            this.cjcType = cjcType;
            this.sensorType = sensorType;
            this.measureType = measureType;
        }

        public override byte[] GetData()
        {
            // Casting to byte keeps only the low eight bits of each enum value.
            return new byte[] { (byte)inputRange, (byte)sensorConnection, (byte)cjcType, (byte)sensorType, (byte)measureType };
        }

        public override bool SetData(byte[] data)
        {
            // The device is updated only when all five bytes are present; otherwise SetData
            // returns false and nothing changes.
            if (data.Length >= 5)
            {
                device.InputRange = (InputRanges)data[0];
                device.SensorConnection = (SensorConnections)data[1];
                device.CJCType = (CJCTypes)data[2];
                device.SensorType = (SensorTypes)data[3];
                device.MeasureType = (MeasureTypeCodes)data[4];
                return true;
            }
            return false;
        }

        public override void InjectStatusDescription(HartFrameLib.CommandSpecificStatus status)
        {
            // Four codes are registered here, one more than Command144 registers.
            status.AddDescription(9, StringRes.Command146Status9Description);
            status.AddDescription(10, StringRes.Command146Status10Description);
            status.AddDescription(11, StringRes.Command146Status11Description);
            status.AddDescription(12, StringRes.Command146Status12Description);
        }
    }
}
