/*
 * Sends the two-byte command "df" for the panel's reset-to-defaults action. Like power-off,
 * Presenter runs it alone, so the panel is not refreshed afterwards.
 */
using CommandTransactionLib;

namespace BtmConfigLib.Commands
{
    internal class Command_df : BTMCommandTransaction
    {
        private readonly BTMModem _modem;

        public Command_df(BTMModem modem)
            : base(modem, "Reset do ustawień fabrycznych")
        {
            _modem = modem;
        }

        protected override void InitTxFrame()
        {
            txFrame = new byte[] { (byte)'d', (byte)'f' };
        }

        protected override void InitRxFrame()
        {
            // Zero-length receive buffer: no answer is awaited and validation always passes.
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
