using Hart.CommandTransaction;
using Converters = ConvertersLib.Converters;

namespace Hart.Universal
{
    /// <summary>
    /// Base of every command: its number, description and the device it talks to. GetData builds
    /// the request data, SetData reads the reply data.
    /// </summary>
    public abstract class HartCommand : ICommandStrategy
    {
        private readonly byte _cmdNo;

        protected HartCommand(byte cmdNo, Device device, string description)
        {
            _cmdNo = cmdNo;
            Device = device;
            Description = description;
        }

        public virtual byte CmdNo => _cmdNo;

        public string Description { get; }

        public Device Device { get; }

        public virtual byte[] GetData()
        {
            return new byte[0];
        }

        /// <summary>
        /// Default accepts any reply without reading it.
        /// </summary>
        public virtual bool SetData(byte[] data)
        {
            return true;
        }

        /// <summary>
        /// Big-endian IEEE 754 float at index.
        /// </summary>
        protected static float GetFloatValue(byte[] data, int index)
        {
            return Converters.GetFloat(data, index);
        }

        /// <summary>
        /// Big-endian unsigned 16-bit value at index.
        /// </summary>
        protected static ushort GetUInt16Value(byte[] data, int index)
        {
            return Converters.GetUInt16(data, index);
        }

        /// <summary>
        /// Converts four bytes in the device's MSP430 float format (as BigEndian returns them) to
        /// IEEE 754.
        /// </summary>
        public static float MSP430_2_IEE754(byte[] msp430)
        {
            return Converters.MSP430_2_IEE754(msp430, 0);
        }

        /// <summary>
        /// Takes the four bytes at index and swaps the bytes inside each 16-bit word:
        /// b0 b1 b2 b3 gives b1 b0 b3 b2.
        /// </summary>
        public static byte[] BigEndian(byte[] buffer, int index)
        {
            return new[] { buffer[index + 1], buffer[index], buffer[index + 3], buffer[index + 2] };
        }
    }
}
