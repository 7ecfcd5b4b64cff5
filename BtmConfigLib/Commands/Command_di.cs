/*
 * Reads two transmission counters with the command "di" and stores them on the modem as
 * StatPreambles and StatLostFrames. The reply is a list of hexadecimal fields separated by
 * carriage returns, and each field is parsed into a ushort.
 */
using CommandTransactionLib;
using System;
using System.Globalization;
using System.Text;

namespace BtmConfigLib.Commands
{
    internal class Command_di : BTMCommandTransaction
    {
        private readonly BTMModem _modem;

        public Command_di(BTMModem modem)
            : base(modem, "Odczyt statystyki transmisji")
        {
            _modem = modem;
        }

        protected override void InitTxFrame()
        {
            txFrame = new byte[] { (byte)'d', (byte)'i' };
        }

        protected override void InitRxFrame()
        {
            rxFrame = new byte[128];
        }

        protected override bool IsRxFrameValid()
        {
            // A reply is valid only when carriage returns sit at index 0 and index 5, so the first
            // value must be exactly four characters long.
            return received > 0 && rxFrame[0] == (byte)'\r' && rxFrame[5] == (byte)'\r';
        }

        protected override bool ProcessRxFrame()
        {
            var strings = Encoding.ASCII.GetString(rxFrame, 0, rxFrame.Length)
                .TrimStart('\r').Split('\r');
            if (strings.Length < 2)
                return false;

            _modem.StatPreambles = ushort.Parse(strings[0], NumberStyles.HexNumber);
            _modem.StatLostFrames = ushort.Parse(strings[1], NumberStyles.HexNumber);

            return true;
        }
    }
}
