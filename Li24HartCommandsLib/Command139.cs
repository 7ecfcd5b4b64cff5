/*
 * Parses the reply to command 0x8B (139) into the device's current-output settings: the mode byte,
 * the alarm mask and the custom alarm current.
 */
namespace Li24HartCommandsLib
{
    public class Command139 : HartUniversalCommandsLib.HartCommandWrapper<Li24HartDevice>
    {
        public Command139(Li24HartDevice device) : base(0x8B, device, StringRes.Command139Description)
        {
        }

        public override bool SetData(byte[] data)
        {
            // A reply shorter than seven bytes leaves the device untouched and returns false.
            if (data.Length >= 7)
            {
                device.IMode = (IMode)data[0];
                // The mask arrives high byte first: 0x00, 0xE8 gives 0x00E8 (232).
                device.AlarmMask = (ushort)((data[1] << 8) + data[2]);
                device.CustomAlarmCurrent = ConvertersLib.Converters.GetFloat(data, 3);
                return true;
            }
            return false;
        }
    }
}
