/*
 * Wraps another IModem and forwards Open, Close, SendFrame and Active to it unchanged. It also
 * carries device readings such as battery, errors, flags and frame statistics. Their setters are
 * internal, so only code in this assembly can change them.
 */
using System;
using CommandTransactionLib;

namespace BtmConfigLib
{
    public class BTMModem: IModem
    {
        readonly IModem _modem;

        public BTMModem(IModem modem)
        {
            _modem = modem;
        }

        public string Name { get; internal set; }
        public string Date { get; internal set; }
        public int BatLevel { get; internal set; }
        public double BatVoltage { get; internal set; }
        public double BatTemperature { get; internal set; }
        public ushort Errors { get; internal set; }
        public ushort Flags { get; internal set; }
        public int TimeToPowerOff { get; internal set; }
        public string BluetoothID { get; internal set; }
        public ushort StatPreambles { get; internal set; }
        public ushort StatLostFrames { get; internal set; }

        public int SendFrame(byte[] txBuffer, byte[] rxBuffer)
        {
            // Returns the inner modem's received byte count as is; commands treat zero as no
            // response.
            return _modem.SendFrame(txBuffer, rxBuffer);
        }

        public void Open()
        {
            _modem.Open();
        }

        public void Close()
        {
            _modem.Close();
        }

        public bool Active
        {
            get { return _modem.Active; }
        }
    }
}
