/*
 * Reads the loop configuration. The reply's polling address and loop-current mode are kept on this
 * command and also written into the device.
 */
using System;
using CommandTransactionLib;
using CommonsLib;
using HartFrameLib;

namespace HartUniversalCommandsLib
{
    public class Command7 : HartCommand
    {
        public Command7(HartUniversalDevice device)
            : base(7, device, "Read loop configuration")
        {
        }
        #region ICommand implementation

        public override Boolean SetData(Byte[] data)
        {
            // Both bytes are needed. A shorter reply returns false and changes nothing.
            if (data.Length < 2)
                return false;

            PollAddress = data[0];
            d.PollingAddress = data[0];
            LoopCurrentMode = (LoopCurrentModeCodes)data[1];
            d.LoopCurrentEnabled = LoopCurrentMode == LoopCurrentModeCodes.Enabled;
            return true;
        }

        #endregion

        public Byte PollAddress { get; private set; }
        public LoopCurrentModeCodes LoopCurrentMode { get; private set; }
    }
}
