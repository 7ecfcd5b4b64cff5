using System.Linq;

namespace Hart.Universal
{
    /// <summary>
    /// HART 7 extended command: sent as command 31 with the two-byte extended command number
    /// ahead of the data, in the request and in the reply.
    /// </summary>
    public abstract class Hart7ExtendedCommand : HartCommand
    {
        private readonly ushort _extendedCmdNo;

        protected Hart7ExtendedCommand(ushort extendedCmdNo, Device device, string description)
            : base(31, device, description)
        {
            _extendedCmdNo = extendedCmdNo;
        }

        protected abstract byte[] OnGetData();
        protected abstract bool OnSetData(byte[] data);

        public override byte[] GetData()
        {
            return new[] { (byte)(_extendedCmdNo >> 8), (byte)_extendedCmdNo }.Concat(OnGetData()).ToArray();
        }

        /// <summary>
        /// A reply for another extended command is rejected.
        /// </summary>
        public override bool SetData(byte[] data)
        {
            if (data.Length < 2 || GetUInt16Value(data, 0) != _extendedCmdNo)
                return false;
            return OnSetData(data.Skip(2).ToArray());
        }
    }
}
