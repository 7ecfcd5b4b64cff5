/*
 * Reads sensor configuration with command 0x91 (145): the reply's first five bytes become input
 * range, sensor connection, CJC type, sensor type and measurement type on the device.
 */
namespace Li24HartCommandsLib
{
    public class Command145 : HartUniversalCommandsLib.HartCommandWrapper<Li24HartDevice>
    {
        public Command145(Li24HartDevice device)
            : base(0x91, device, StringRes.Command145Description)
        {
        }

        public override bool SetData(byte[] data)
        {
            // Fewer than five bytes returns false with no change.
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
    }
}
