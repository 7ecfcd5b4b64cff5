using System.IO.Ports;

namespace ModemConfiguration
{
    /// <summary>
    /// Same settings as CommunicationConfigStruct plus PortName; default instance leaves PortName
    /// null and BaudRate zero.
    /// </summary>
    public struct ModemConfigResponse
    {
        public ModemConfigResponse(string portName, int baudRate, StopBits stopBits, Parity parity)
        {
            PortName = portName;
            BaudRate = baudRate;
            StopBits = stopBits;
            Parity = parity;
        }

        public string PortName { get; }
        public int BaudRate { get; }
        public Parity Parity { get; }
        public StopBits StopBits { get; }
    }
}
