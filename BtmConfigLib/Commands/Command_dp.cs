/*
 * Sends "dp", which the panel issues to turn carrier-detect polarity reversal on. Presenter
 * follows it with a status read so the checkbox shows the reported flag bit.
 */
using CommandTransactionLib;

namespace BtmConfigLib.Commands
{
    internal class Command_dp : BTMCommandTransaction
    {
        private readonly BTMModem _modem;

        public Command_dp(BTMModem modem)
            : base(modem, "CD polarity reversed ON")
        {
            _modem = modem;
        }

        protected override void InitTxFrame()
        {
            txFrame = new byte[] { (byte)'d', (byte)'p' };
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
