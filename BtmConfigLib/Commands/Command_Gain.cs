/*
 * Sends the two-byte command that sets the modem output gain: "d" followed by a letter picked by
 * the gain index, so index 2 sends "dl". No reply bytes are expected.
 */
using CommandTransactionLib;
using System;

namespace BtmConfigLib.Commands
{
    internal class Command_Gain : BTMCommandTransaction
    {
        private readonly BTMModem _modem;
        private readonly int _gain;

        public Command_Gain(BTMModem modem, int gain)
            : base(modem, "Ustawianie wzmocnienia")
        {
            // An index outside 0–3 throws here, which keeps the lookup in InitTxFrame within its
            // four letters.
            if (gain < 0 || gain > 3)
                throw new ArgumentException("Gain");

            _modem = modem;
            _gain = gain;
        }

        protected override void InitTxFrame()
        {
            char[] cmd = new char[] {'j', 'k', 'l', 'n'};
            txFrame = new byte[] { (byte)'d', (byte)cmd[_gain] };
        }

        protected override void InitRxFrame()
        {
            rxFrame = new byte[0];
        }

        protected override bool IsRxFrameValid()
        {
            return true;
        }

        protected override bool ProcessRxFrame()
        {
            return true;
        }
    }
}
