using System;

namespace Hart.CommandTransaction
{
    /// <summary>
    /// Device has command transaction
    /// </summary>
    public interface IDevice
    {
        /// <summary>
        /// Readable string describes device status
        /// </summary>
        IFormattable DeviceStatus { get; }
    }
}
