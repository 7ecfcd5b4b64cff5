/*
 * Command base for wrapped device types. It keeps the device as TDevice so subclasses reach its
 * members without casting, while the base keeps the same object as d.
 */
using CommandTransactionLib;
using HartFrameLib;

namespace HartUniversalCommandsLib
{
    public class HartCommandWrapper<TDevice> : HartCommand
        where TDevice : HartUniversalDeviceWrapper
    {
        protected readonly TDevice device;
        public HartCommandWrapper(byte cmdNo, TDevice device, string description)
            : base(cmdNo, device, description)
        {
            this.device = device;
        }
    }
}
