/*
 * Wraps another modem and reports its activity as events. Each frame exchange, open and close is
 * first passed to the wrapped modem and only then published, and a null event aggregator turns all
 * reporting off.
 */
using System.IO.Ports;
using CommandTransactionLib;
using InterfacesLib;
using ModemFrame;

namespace ModemLoggerDecorator
{
    public class ModemDecorator : IModemWithTimeout
    {
        private readonly IEventAggregator _eventAggregator;

        public ModemDecorator(IModem baseModem, IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            BaseModem = baseModem;
            // Only a wrapped SerialPort has its port name published, once, at construction.
            if (baseModem is SerialPort)
            {
                var serialPort = (SerialPort)baseModem;
                if (eventAggregator != null) eventAggregator.Publish(new ModemComStruct(serialPort.PortName));
            }
        }

        public IModem BaseModem { get; }

        public bool Active => BaseModem.Active;

        public int SendFrame(byte[] txBuffer, byte[] rxBuffer)
        {
            var response = BaseModem.SendFrame(txBuffer, rxBuffer);
            PublishFrame(txBuffer, rxBuffer, response);
            return response;
        }

        public int SendFrame(byte[] txBuffer, byte[] rxBuffer, int timeout)
        {
            // If the wrapped modem takes no timeout, the timeout is dropped and the plain overload
            // runs, which still publishes the frame once.
            IModemWithTimeout tBaseModem = BaseModem as IModemWithTimeout;
            if (tBaseModem != null)
            {
               var response = tBaseModem.SendFrame(txBuffer, rxBuffer, timeout);
                PublishFrame(txBuffer, rxBuffer, response);
                return response;
            }
            else return SendFrame(txBuffer, rxBuffer);
        }
        public void Open()
        {
            BaseModem.Open();
            // The event follows the call, so nothing is published if Open throws.
            _eventAggregator?.Publish(new OpenModem());
        }

        public void Close()
        {
            BaseModem.Close();
            _eventAggregator?.Publish(new CloseModem());
        }

        private void PublishFrame(byte[] txBuffer, byte[] rxBuffer, int response)
        {
            // Bundles both buffers with the wrapped modem's returned value into one published
            // event.
            var frame = new ModemFrameStruct(txBuffer, rxBuffer, response);
            _eventAggregator?.Publish(frame);
        }
    }
}
