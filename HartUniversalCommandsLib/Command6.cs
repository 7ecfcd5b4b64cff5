/*
 * Writes a polling address and a loop-current setting, then stores the echoed address and
 * loop-current mode in the device. Its two class attributes describe status codes 2 and 12 through
 * the base InjectStatusDescription.
 */
using System;
using CommandTransactionLib;
using CommonsLib;
using HartFrameLib;

namespace HartUniversalCommandsLib
{
    [CommandSpecificStatus(2, "Invalid Poll Address Selection")]
    [CommandSpecificStatus(12, "Invalid Mode Selection")]
    public class Command6 : HartCommand
    {
        /// <summary>
        /// Loop current is enabled only when the polling address is 0.
        /// </summary>
        public Command6(HartUniversalDevice device, Byte pollAddress)
            : this(device, pollAddress, pollAddress == 0)
        {
        }

        public Command6(HartUniversalDevice device, Byte pollAddress, bool loopCurrentEnabled)
            : base(6, device, StringRes.Command6Description)
        {
            _pollAddress = pollAddress;
            _loopCurrentEnabled = loopCurrentEnabled;
        }

        #region ICommand implementation

        public override Byte[] GetData()
        {
            // When the device reports universal revision 5, only the address byte is sent. Any
            // other revision adds the loop-current byte, including whatever value is left before a
            // command 0 reply sets it.
            if (d.UniversalCommandRevision != 5)
                return new Byte[] { _pollAddress, (Byte)(_loopCurrentEnabled ? 1 : 0) };
            return new Byte[] { _pollAddress };
        }

        public override Boolean SetData(Byte[] data)
        {
            if (data.Length >= 1)
                d.PollingAddress = data[0];
            if (data.Length >= 2)
            {
                LoopCurrentMode = (LoopCurrentModeCodes)data[1];
                d.LoopCurrentEnabled = LoopCurrentMode == LoopCurrentModeCodes.Enabled;
            }
            // Returns false only for an empty reply. A one-byte reply updates the address and
            // leaves the loop mode as it was.
            return data.Length != 0;
        }

        #endregion

        public LoopCurrentModeCodes LoopCurrentMode { get; private set; }
        #region Implementation

        private readonly Byte _pollAddress;
        private readonly bool _loopCurrentEnabled;

        #endregion
    }
}
