/*
 * Reads the Bluetooth ID with "dm" and stores it on the modem. When the ID is twelve characters
 * long, colons are added between the byte pairs.
 */
using CommandTransactionLib;
using System;
using System.Text;

namespace BtmConfigLib.Commands
{
    internal class Command_dm : BTMCommandTransaction
    {
        private readonly BTMModem _modem;

        public Command_dm(BTMModem modem) :
            base(modem, "Odczyt bluetooth ID")
        {
            _modem = modem;
        }

        protected override void InitTxFrame()
        {
            txFrame = new byte[] { (byte)'d', (byte)'m' };
        }

        protected override void InitRxFrame()
        {
            rxFrame = new byte[128];
        }

        protected override bool IsRxFrameValid()
        {
            // The reply must begin with a carriage return, which is trimmed off before splitting.
            return received > 0 && rxFrame[0] == (byte)'\r';
        }

        protected override bool ProcessRxFrame()
        {
            var strings = Encoding.ASCII.GetString(rxFrame, 0, received)
                .TrimStart('\r').Split('\r');
            if (strings.Length < 1)
                return false;

            string id = strings[0];
            if (id.Length == 12)
            {
                // Inserting from the highest index down keeps the earlier positions from shifting,
                // so "AABBCCDDEEFF" becomes "AA:BB:CC:DD:EE:FF". IDs of any other length are
                // stored unchanged.
                id = id.Insert(10,":")
                       .Insert(8,":")
                       .Insert(6,":")
                       .Insert(4,":")
                       .Insert(2,":");
            }
            _modem.BluetoothID = id;

            return true;
        }
    }
}
