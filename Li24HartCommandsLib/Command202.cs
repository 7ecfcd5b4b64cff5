/*
 * Sends command 0xCA (202) with a unit code and a float value, and accepts any reply of five bytes
 * or more. The reply itself is not stored on the device; status codes 9 to 11 get their own
 * descriptions.
 */
namespace Li24HartCommandsLib
{
    public class Command202 : HartUniversalCommandsLib.HartCommandWrapper<Li24HartDevice>
    {
        private readonly HartUniversalCommandsLib.UnitsCodes unit;
        private readonly float value;

        public Command202(Li24HartDevice device, HartUniversalCommandsLib.UnitsCodes unit, float value)
            : base(0xCA, device, StringRes.Command202Description)
        {
            this.unit = unit;
            this.value = value;
        }

        public override byte[] GetData()
        {
            // Byte 0 holds the unit code and bytes 1–4 the float.
            var data = new byte[5];
            data[0] = (byte)unit;
            ConvertersLib.Converters.SetFloat(value, data, 1);
            return data;
        }

        public override bool SetData(byte[] data)
        {
            // Only the length is checked; the returned unit and value are discarded.
            return data.Length >= 5;
        }

        public override void InjectStatusDescription(HartFrameLib.CommandSpecificStatus status)
        {
            status.AddDescription(9, StringRes.Command202Status9Description);
            status.AddDescription(10, StringRes.Command202Status10Description);
            status.AddDescription(11, StringRes.Command202Status11Description);
        }
    }
}
