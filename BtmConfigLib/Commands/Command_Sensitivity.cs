/*
 * Sends the two-byte command that switches input sensitivity: "dh" when high sensitivity is
 * requested, "dg" otherwise. The receive buffer is empty and both reply checks return true, so the
 * transaction succeeds without reading any answer.
 */
using CommandTransactionLib;

namespace BtmConfigLib.Commands
{
    internal class Command_Sensitivity : BTMCommandTransaction
    {
        private readonly BTMModem _modem;
        private readonly bool _highSensitivity;

        public Command_Sensitivity(BTMModem modem, bool highSensitivity)
            : base(modem, "Ustawianie czułości")
        {
            _modem = modem;
            _highSensitivity = highSensitivity;
        }

        protected override void InitTxFrame()
        {
            // Presenter passes true only for list index 1.
            if (_highSensitivity)
                txFrame = new byte[] { (byte)'d', (byte)'h'};
            else
                txFrame = new byte[] { (byte)'d', (byte)'g'};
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
