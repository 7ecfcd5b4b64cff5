/*
 * Decodes the reply of command 0x8F (143) into the device's cold-junction, bias and
 * wire-resistance compensation settings. Each group is a unit byte followed by one or two floats,
 * at offsets 0/1, 5/6/10 and 14/15/19.
 */
namespace Li24HartCommandsLib
{
    public class Command143 : HartUniversalCommandsLib.HartCommandWrapper<Li24HartDevice>
    {
        public Command143(Li24HartDevice device) 
            : base(0x8F, device, StringRes.Command143Description)
        {
        }

        public override bool SetData(byte[] data)
        {
            // A reply shorter than 23 bytes changes nothing and returns false; bytes past 23 are
            // ignored.
            if (data.Length >= 23)
            {
                device.ExternalCJCUnit = (HartUniversalCommandsLib.UnitsCodes)(data[0]);
                device.ExternalCJCValue = ConvertersLib.Converters.GetFloat(data, 1);
                device.BiasUnit = (HartUniversalCommandsLib.UnitsCodes)(data[5]);
                device.BiasChan0 = ConvertersLib.Converters.GetFloat(data, 6);
                device.BiasChan1 = ConvertersLib.Converters.GetFloat(data, 10);
                device.WireResCompUnit = (HartUniversalCommandsLib.UnitsCodes)(data[14]);
                device.WireResComp0 = ConvertersLib.Converters.GetFloat(data, 15);
                device.WireResComp1 = ConvertersLib.Converters.GetFloat(data, 19);
                return true;
            }
            return false;
        }
    }
}
