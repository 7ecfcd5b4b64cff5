/*
 * Sends a fixed loop current as one 4-byte float. A reply of at least 4 bytes has its echoed
 * current stored in the device's Current. Status code 11 gets its own description.
 */
using System;
using CommandTransactionLib;
using HartFrameLib;
using Converters = ConvertersLib.Converters;

namespace HartUniversalCommandsLib
{
    public class Command40 : HartCommand
    {
        public Command40(HartUniversalDevice device, Single fixedCurrent)
            : base(40, device, StringRes.Command40Description)
        {
            this.fixedCurrent = fixedCurrent;
        }

        #region ICommand implementation

        public override Byte[] GetData()
        {
            var buf = new Byte[4];
            Converters.SetFloat(fixedCurrent, buf, 0);
            return buf;
        }

        public override Boolean SetData(Byte[] data)
        {
            if (data.Length >= 4)
            {
                d.Current = Converters.GetFloat(data, 0);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the text unconditionally, so the base attribute lookup is never run for this
        /// command.
        /// </summary>
        public override void InjectStatusDescription(CommandSpecificStatus status)
        {
            status.AddDescription(11, StringRes.Command40Status11Description);
        }

        #endregion

        #region Implementation

        private Single fixedCurrent;

        #endregion
    }
}
