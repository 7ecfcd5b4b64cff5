/*
 * Writes the PV units code with the upper and lower range values as a 9-byte request. On reply, it
 * stores the echoed units and range values in the device. Its status hook registers texts for
 * codes 9 through 14.
 */
using System;
using CommandTransactionLib;
using HartFrameLib;
using Converters = ConvertersLib.Converters;

namespace HartUniversalCommandsLib
{
    public class Command35 : HartCommand
    {
        public Command35(HartUniversalDevice device, UnitsCodes unitsCode, Single upperRangeValue, Single lowerRangeValue)
            : base(35, device, StringRes.Command35Description)
        {
            this.unitsCode = unitsCode;
            this.upperRangeValue = upperRangeValue;
            this.lowerRangeValue = lowerRangeValue;
        }

        #region ICommand implementation

        public override Byte[] GetData()
        {
            // The units byte is at 0, the upper range float at 1–4 and the lower range float at
            // 5–8. SetData reads the reply at the same offsets.
            var buf = new Byte[9];
            buf[0] = (Byte)unitsCode;
            Converters.SetFloat(upperRangeValue, buf, 1);
            Converters.SetFloat(lowerRangeValue, buf, 5);
            return buf;
        }

        public override Boolean SetData(Byte[] data)
        {
            if (data.Length >= 9)
            {
                d.PVUnitsCode = (UnitsCodes)data[0];
                d.UpperRangeValue = Converters.GetFloat(data, 1);
                d.LowerRangeValue = Converters.GetFloat(data, 5);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Registers all six descriptions on each call, not only the one matching status.Value as
        /// the base implementation does. The attribute lookup is bypassed.
        /// </summary>
        public override void InjectStatusDescription(CommandSpecificStatus status)
        {
            status.AddDescription(9, StringRes.Command35Status9Description);
            status.AddDescription(10, StringRes.Command35Status10Description);
            status.AddDescription(11, StringRes.Command35Status11Description);
            status.AddDescription(12, StringRes.Command35Status12Description);
            status.AddDescription(13, StringRes.Command35Status13Description);
            status.AddDescription(14, StringRes.Command35Status14Description);
        }

        #endregion

        #region Implementation

        private UnitsCodes unitsCode;
        private Single upperRangeValue;
        private Single lowerRangeValue;

        #endregion
    }
}
