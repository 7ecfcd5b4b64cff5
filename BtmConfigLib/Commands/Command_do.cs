/*
 * Sends "do", which the panel issues to turn carrier-detect polarity reversal off. Presenter
 * follows it with a status read so the checkbox shows the reported flag bit.
 */
using CommandTransactionLib;

namespace BtmConfigLib.Commands
{
    internal class Command_do : BTMCommandTransaction
    {
        private readonly BTMModem _modem;

        public Command_do(BTMModem modem)
            : base(modem, "CD polarity reversed OFF")
        {
            _modem = modem;
        }

        protected override void InitTxFrame()
        {
            txFrame = new byte[] { (byte)'d', (byte)'o' };
        }

        protected override void InitRxFrame()
        {
            // No reply is expected; the effect shows up only through the CDPolarityReversed bit
            // read by the following Command_dv.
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
