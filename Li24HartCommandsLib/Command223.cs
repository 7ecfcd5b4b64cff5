/*
 * Sends command 0xDF (223) holding a unit code followed by a float; the reply counts as success
 * when it has five or more bytes and is not stored. Status codes 9 to 11 take Command202's
 * description texts.
 */
namespace Li24HartCommandsLib
{
    public class Command223 : HartUniversalCommandsLib.HartCommandWrapper<Li24HartDevice>
    {
        private readonly HartUniversalCommandsLib.UnitsCodes unit;
        private readonly float value;

        public Command223(Li24HartDevice device, HartUniversalCommandsLib.UnitsCodes unit, float value)
            : base(0xDF, device, StringRes.Command223Description)
        {
            this.unit = unit;
            this.value = value;
        }

        public override byte[] GetData()
        {
            // Unit code at index 0; the float value occupies the four bytes after it.
            var data = new byte[5];
            data[0] = (byte)unit;
            ConvertersLib.Converters.SetFloat(value, data, 1);
            return data;
        }

        public override bool SetData(byte[] data)
        {
            // Only the length is tested; a shorter reply returns false.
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
