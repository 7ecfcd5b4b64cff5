/*
 * Writes current-output settings with command 0x8C (140) and applies the device's reply. The
 * constructor captures mode, alarm mask and custom alarm current, GetData packs them into seven
 * bytes, and SetData copies the reply back onto the Li24HartDevice.
 */
namespace Li24HartCommandsLib
{
    public class Command140 : HartUniversalCommandsLib.HartCommandWrapper<Li24HartDevice>
    {
        private IMode iMode;
        private ushort alarmMask;
        private float customAlarmCurrent;
        private float lowCurrent;
        private float highCurrent;

        public Command140(Li24HartDevice device, IMode iMode, ushort alarmMask, float customAlarmCurrent) : base(0x8C, device, StringRes.Command140Description)
        {
            this.iMode = iMode;
            this.customAlarmCurrent = customAlarmCurrent;
            this.alarmMask = alarmMask;
            // The shorter overload takes the current limits from the device as they stand when the
            // command is built.
            this.lowCurrent = device.LowCurrentLimit;
            this.highCurrent = device.HighCurrentLimit;
        }

        public Command140(Li24HartDevice device, IMode iMode, ushort alarmMask, float customAlarmCurrent, 
            float lowCurrent, float highCurrent) : base(0x8C, device, StringRes.Command140Description)
        {
            this.iMode = iMode;
            this.customAlarmCurrent = customAlarmCurrent;
            this.alarmMask = alarmMask;
            this.lowCurrent = lowCurrent;
            this.highCurrent = highCurrent;
        }

        public override byte[] GetData()
        {
            // Layout: mode at 0, alarm mask at 1–2, custom alarm current as a float in the four
            // bytes 3–6.
            var data = new byte[7];
            data[0] = (byte)iMode;
            // High byte first: a mask of 232 (0x00E8) puts 0x00 at index 1 and 0xE8 at index 2.
            data[1] = (byte)(alarmMask >> 8);
            data[2] = (byte)(alarmMask & 0xFF);
            ConvertersLib.Converters.SetFloat(customAlarmCurrent, data, 3);
            return data;
        }

        public override bool SetData(byte[] data)
        {
            if (data.Length >= 7)
            {
                device.IMode = (IMode)data[0];
                device.AlarmMask = (ushort)((data[1] << 8) + data[2]);
                device.CustomAlarmCurrent = ConvertersLib.Converters.GetFloat(data, 3);
                return true;
            }
            else if (data.Length >= 1)
            {
                // A reply of one to six bytes still updates the mode but leaves mask and alarm
                // current as they were; an empty reply returns false.
                device.IMode = (IMode)data[0];
                return true;
            }
            return false;
        }
    }
}
