/*
 * Sends "dq", which the panel issues to turn squawk mode on. Presenter follows it with a status
 * read so the Squawk checkbox shows the reported flag bit.
 */
using CommandTransactionLib;

namespace BtmConfigLib.Commands
{
    internal class Command_dq : BTMCommandTransaction
    {
        private readonly BTMModem _modem;

        public Command_dq(BTMModem modem)
            : base(modem, "Squawk mode ON")
        {
            _modem = modem;
        }

        protected override void InitTxFrame()
        {
            txFrame = new byte[] { (byte)'d', (byte)'q' };
        }

        protected override void InitRxFrame()
        {
            // No reply is expected; the effect shows up only through the Squawk bit read by the
            // following Command_dv.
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
