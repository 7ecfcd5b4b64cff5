/*
 * Sends the power-off delay as "ds" followed by the value in four uppercase hex digits. No reply
 * is read.
 */
using CommandTransactionLib;
using System.Text;

namespace BtmConfigLib.Commands
{
    internal class Command_ds : BTMCommandTransaction
    {
        private readonly BTMModem _modem;
        private readonly ushort _time;

        public Command_ds(BTMModem modem, ushort time)
            : base(modem, "Ustawienie time to power off")
        {
            _modem = modem;
            _time = time;
        }

        protected override void InitTxFrame()
        {
            // X4 pads the value to four digits and a ushort never needs more, so the frame is
            // always six bytes; for example, 300 becomes "ds012C".
            var cmd = "ds" + _time.ToString("X4");
            txFrame = Encoding.ASCII.GetBytes(cmd);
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
