/*
 * Writes the number of request preambles as one byte and stores the echoed count in the device.
 * Both transaction classes build new request frames from NumberOfPreambles. After a successful
 * reply, later frames therefore use the updated count.
 */
using System;
using CommandTransactionLib;

namespace HartUniversalCommandsLib
{
    public class Command59 : HartCommand
    {
        public Command59(HartUniversalDevice device, Byte numberOfPreambles)
            : base(59, device, StringRes.Command59Description)
        {
            this.numberOfPreambles = numberOfPreambles;
        }

        #region ICommand implementation

        public override Byte[] GetData()
        {
            return new Byte[] { numberOfPreambles };
        }

        public override bool SetData(Byte[] data)
        {
            if (data.Length >= 1)
            {
                d.NumberOfPreambles = data[0];
                return true;
            }
            return false;
        }

        #endregion

        #region Implementation

        private byte numberOfPreambles;
        #endregion
    }
}
