using Hart.Universal;
using Hart.Universal.Tables;
using Converters = ConvertersLib.Converters;

namespace Hart.MptSpecific.Commands
{
    /// <summary>
    /// Input calibration at a set point: sends the unit code followed by the value; the reply is
    /// only length-checked.
    /// </summary>
    public class Command202 : HartCommand
    {
        private readonly float _setPoint;
        private readonly UnitCodes _unit;

        public Command202(byte cmdNo, Device device, float setPoint, UnitCodes unit, string description)
            : base(cmdNo, device, description)
        {
            _setPoint = setPoint;
            _unit = unit;
        }

        public override byte[] GetData()
        {
            var data = new byte[5];
            data[0] = (byte)_unit;
            Converters.SetFloat(_setPoint, data, 1);
            return data;
        }

        public override bool SetData(byte[] data)
        {
            return data.Length >= 5;
        }
    }
}
