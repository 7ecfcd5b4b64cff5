/*
 * Sends "du", which the panel issues to turn USB-compliant mode on. Presenter follows it with a
 * status read so the checkbox shows the reported flag bit.
 */
using CommandTransactionLib;

namespace BtmConfigLib.Commands
{
    internal class Command_du : BTMCommandTransaction
    {
        private readonly BTMModem _modem;

        public Command_du(BTMModem modem)
            : base(modem, "Włączenie trybu USB compliant")
        {
            _modem = modem;
        }

        protected override void InitTxFrame()
        {
            txFrame = new byte[] { (byte)'d', (byte)'u' };
        }

        protected override void InitRxFrame()
        {
            // No reply is expected; the effect shows up only through the USB_Compliant bit read by
            // the following Command_dv.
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
