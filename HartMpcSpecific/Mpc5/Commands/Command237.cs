/*
 * Command 237 parses the operational limits reply: maximum and minimum working pressure, then
 * minimum and maximum working temperature. Each limit is a one-byte unit code followed by a
 * four-byte float read by GetFloatValue.
 */
using Hart.Universal;
using Hart.Universal.Tables;

namespace Hart.MpcSpecific.Mpc5.Commands
{
    public class Command237 : HartCommand
    {
        public Command237(Hart.Universal.Device device)
            : base(237, device, "Read operational limits")
        {
        }
        public UnitCodes MaxWorkPressureUnit { get; private set; }
        public float MaxWorkPressure { get; private set; }

        public UnitCodes MinWorkPressureUnit { get; private set; }
        public float MinWorkPressure { get; private set; }

        public UnitCodes MinWorkTemperatureUnit { get; private set; }
        public float MinWorkTemperature { get; private set; }

        public UnitCodes MaxWorkTemperatureUnit { get; private set; }
        public float MaxWorkTemperature { get; private set; }

        public override bool SetData(byte[] data)
        {
            // Four five-byte records need 20 bytes. A shorter reply leaves all properties
            // unchanged and reports failure.
            if (data.Length < 20)
                return false;
            // Records start at offsets 0, 5, 10 and 15. For temperature the minimum comes before
            // the maximum, which is the reverse of the pressure order.
            MaxWorkPressureUnit = (UnitCodes) data[0];
            MaxWorkPressure = GetFloatValue(data, 1);
            MinWorkPressureUnit = (UnitCodes)data[5];
            MinWorkPressure = GetFloatValue(data, 6);
            MinWorkTemperatureUnit = (UnitCodes)data[10];
            MinWorkTemperature = GetFloatValue(data, 11);
            MaxWorkTemperatureUnit = (UnitCodes)data[15];
            MaxWorkTemperature = GetFloatValue(data, 16);

            return true;
        }
    }
}
