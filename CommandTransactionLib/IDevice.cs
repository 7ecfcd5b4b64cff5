/*
 * Device that exposes a formattable status value, stored per command by CommandTransaction.
 */
using System;

namespace CommandTransactionLib
{
        public interface IDevice
        {
                IFormattable DeviceStatus { get; }
        }
}
