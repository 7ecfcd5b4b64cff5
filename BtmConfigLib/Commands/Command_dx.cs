/*
 * Sends "dx" for the panel's reset-errors action. Presenter follows it with Command_di and
 * Command_dv so the statistics and errors word are read again.
 */
using CommandTransactionLib;

namespace BtmConfigLib.Commands
{
    internal class Command_dx : BTMCommandTransaction
    {
        private readonly BTMModem _modem;

        public Command_dx(BTMModem modem)
            : base(modem, "Kasowanie flag błędów")
        {
            _modem = modem;
        }

        protected override void InitTxFrame()
        {
            txFrame = new byte[] { (byte)'d', (byte)'x' };
        }

        protected override void InitRxFrame()
        {
            // Empty reply buffer; the command's effect is visible only through the reads that
            // follow it.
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
