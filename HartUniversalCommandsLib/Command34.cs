/*
 * Writes the damping value as one 4-byte float. A reply of at least 4 bytes has its echoed value
 * stored back in the device.
 */
using System;
using CommandTransactionLib;
using HartFrameLib;
using Converters = ConvertersLib.Converters;

namespace HartUniversalCommandsLib
{
    public class Command34 : HartCommand
    {
        public Command34(HartUniversalDevice device, Single dampingValue)
            : base(34, device, StringRes.Command34Description)
        {
            this.dampingValue = dampingValue;
        }

        #region ICommand implementation

        public override Byte[] GetData()
        {
            var buf = new Byte[4];
            Converters.SetFloat(dampingValue, buf, 0);
            return buf;
        }

        public override Boolean SetData(Byte[] data)
        {
            if (data.Length >= 4)
            {
                d.DampingValue = Converters.GetFloat(data, 0);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the code-8 description whatever status value arrived. Because this replaces the
        /// base attribute lookup, a CommandSpecificStatus attribute on this class would not be
        /// consulted.
        /// </summary>
        public override void InjectStatusDescription(CommandSpecificStatus status)
        {
            status.AddDescription(8, StringRes.Command34Status8Description);
        }

        #endregion

        #region Implementation

        private Single dampingValue;

        #endregion
    }
}
