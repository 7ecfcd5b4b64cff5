/*
 * Bundles serial-port baud rate, stop bits and parity into one immutable value, fixed once by the
 * constructor.
 */
using System.IO.Ports;

namespace ModemConfiguration
{
    public struct CommunicationConfigStruct
    {
        public CommunicationConfigStruct(int baudRate, StopBits stopBits, Parity parity)
        {
            BaudRate = baudRate;
            StopBits = stopBits;
            Parity = parity;
        }

        /// <summary>
        /// A default instance leaves BaudRate zero and both enums at their None values.
        /// </summary>
        public int BaudRate { get; }
        public Parity Parity { get; }
        public StopBits StopBits { get; }
    }
}
