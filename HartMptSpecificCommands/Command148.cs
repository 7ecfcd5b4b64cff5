using Hart.Universal;
using Converters = ConvertersLib.Converters;

namespace Hart.MptSpecific.Commands
{
    /// <summary>
    /// Reads or writes one entry of a user table: operation, entry (one-based on the wire), X, Y.
    /// The reply echoes them and adds the table info and status (15 bytes).
    /// </summary>
    public class Command148 : HartCommand
    {
        private readonly UserTableOpCodes _opCode;
        private readonly byte _index;
        private readonly float _x;
        private readonly float _y;

        public Command148(byte cmdNo, Device device, UserTableOpCodes opCode, byte index, float x, float y, string description)
            : base(cmdNo, device, description)
        {
            _opCode = opCode;
            _index = index;
            _x = x;
            _y = y;
        }

        public float X { get; private set; }
        public float Y { get; private set; }

        public override byte[] GetData()
        {
            var data = new byte[10];
            data[0] = (byte)_opCode;
            data[1] = (byte)(_index + 1);
            // X and Y are sent only for a write; otherwise bytes 2 to 9 stay zero.
            if (_opCode == UserTableOpCodes.Write)
            {
                Converters.SetFloat(_x, data, 2);
                Converters.SetFloat(_y, data, 6);
            }
            return data;
        }

        /// <summary>
        /// A reply for another entry is rejected.
        /// </summary>
        public override bool SetData(byte[] data)
        {
            if (data.Length < 15 || data[1] != (byte)(_index + 1))
                return false;
            X = GetFloatValue(data, 2);
            Y = GetFloatValue(data, 6);
            return true;
        }
    }
}
