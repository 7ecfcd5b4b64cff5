/*
 * Sends a DAC gain trim value as one 4-byte float. The reply is checked for length but not stored
 * in the device.
 */
using System;
using CommandTransactionLib;
using HartFrameLib;
using Converters = ConvertersLib.Converters;

namespace HartUniversalCommandsLib
{
    public class Command46 : HartCommand
    {
        public Command46(HartUniversalDevice device, Single trimDacGain)
            : base(46, device, StringRes.Command46Description)
        {
            this.trimDacGain = trimDacGain;
        }

        #region ICommand implementation

        public override Byte[] GetData()
        {
            var buf = new Byte[4];
            Converters.SetFloat(trimDacGain, buf, 0);
            return buf;
        }

        public override Boolean SetData(Byte[] data)
        {
            // Only the length is checked: any reply of 4 or more bytes succeeds.
            if (data.Length >= 4)
                return true;
            return false;
        }

        /// <summary>
        /// These descriptions are literal English strings rather than StringRes entries. They are
        /// added for codes 8, 9 and 11 whatever status arrived, and the attribute lookup is
        /// skipped.
        /// </summary>
        public override void InjectStatusDescription(CommandSpecificStatus status)
        {
            status.AddDescription(8, "Undefined");
            status.AddDescription(9, "Not in proper current mode");
            status.AddDescription(11, "In multidrop mode");
        }

        #endregion

        #region Implementation

        private Single trimDacGain;

        #endregion
    }
}
