/*
 * Sends the two-byte command "da" that the panel's power-off action issues. Presenter runs it
 * alone, without a status read afterwards.
 */
using CommandTransactionLib;

namespace BtmConfigLib.Commands
{
    internal class Command_da : BTMCommandTransaction
    {
        private readonly BTMModem _modem;

        public Command_da(BTMModem modem)
            : base(modem, "Power OFF")
        {
            _modem = modem;
        }

        protected override void InitTxFrame()
        {
            txFrame = new byte[] { (byte)'d', (byte)'a' };
        }

        protected override void InitRxFrame()
        {
            // A zero-length buffer means no reply bytes are awaited, and validation always passes.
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
