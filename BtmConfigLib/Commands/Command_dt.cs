/*
 * Sends "dt", which the panel issues to turn USB-compliant mode off. Presenter follows it with a
 * status read so the checkbox shows the reported flag bit.
 */
using CommandTransactionLib;

namespace BtmConfigLib.Commands
{
    internal class Command_dt : BTMCommandTransaction
    {
        private readonly BTMModem _modem;

        public Command_dt(BTMModem modem)
            : base(modem, "Wyłączenie trybu USB compliant")
        {
            _modem = modem;
        }

        protected override void InitTxFrame()
        {
            txFrame = new byte[] { (byte)'d', (byte)'t' };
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
