/*
 * Writes the cold-junction, bias and wire-resistance compensation settings with command 0x90
 * (144), using the same 23-byte layout that Command143 reads. The constructor stores the values,
 * GetData serialises them, SetData applies the reply to the device, and InjectStatusDescription
 * attaches texts to command-specific status codes 9 to 11.
 */
namespace Li24HartCommandsLib
{
    public class Command144 : HartUniversalCommandsLib.HartCommandWrapper<Li24HartDevice>
    {
        private HartUniversalCommandsLib.UnitsCodes externalCjcUnit;
        private float externalCjcValue;
        private HartUniversalCommandsLib.UnitsCodes biasUnit;
        private float bias0;
        private float bias1;
        private float wire0;
        private float wire1;

        public Command144(Li24HartDevice device, 
            HartUniversalCommandsLib.UnitsCodes externalCjcUnit, float externalCjcValue, 
            HartUniversalCommandsLib.UnitsCodes biasUnit, float bias0, float bias1,
            float wire0, float wire1) 
            : base(0x90, device, StringRes.Command144Description)
        {
            this.externalCjcUnit = externalCjcUnit;
            this.externalCjcValue = externalCjcValue;
            this.biasUnit = biasUnit;
            this.bias0 = bias0;
            this.bias1 = bias1;
            this.wire0 = wire0;
            this.wire1 = wire1;
        }

        public override byte[] GetData()
        {
            // Layout: unit at 0 with a float at 1–4; unit at 5 with floats at 6–9 and 10–13; unit
            // at 14 with floats at 15–18 and 19–22.
            byte[] data = new byte[23];
            data[0] = (byte)externalCjcUnit;
            ConvertersLib.Converters.SetFloat(externalCjcValue, data, 1);
            data[5] = (byte)biasUnit;
            ConvertersLib.Converters.SetFloat(bias0, data, 6);
            ConvertersLib.Converters.SetFloat(bias1, data, 10);
            // The wire-resistance unit byte is the constant 37 here rather than a constructor
            // argument.
            data[14] = 37;
            ConvertersLib.Converters.SetFloat(wire0, data, 15);
            ConvertersLib.Converters.SetFloat(wire1, data, 19);
            return data;
        }

        public override bool SetData(byte[] data)
        {
            // A reply under 23 bytes returns false and leaves every device property unchanged.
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

        public override void InjectStatusDescription(HartFrameLib.CommandSpecificStatus status)
        {
            // Each code maps to its own resource string, so a reply carrying status 9, 10 or 11
            // can be described for this command.
            status.AddDescription(9, StringRes.Command144Status9Description);
            status.AddDescription(10, StringRes.Command144Status10Description);
            status.AddDescription(11, StringRes.Command144Status11Description);
        }
    }
}
