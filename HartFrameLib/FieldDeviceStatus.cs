/*
 * Holds the field device status byte as bit flags and turns it into text. ToString lists the
 * description of each set bit, highest bit first, and the IFormattable overload instead gives the
 * raw byte in decimal or hex when asked.
 */
using System;
using ConvertersLib;

namespace HartFrameLib
{
	[Flags]
	public enum FieldDeviceStatusFlags : byte
    {
		[System.ComponentModel.Description("Field device malfunction")]
		FieldDeviceMalfunction = 0x80,

		[System.ComponentModel.Description("Configuration changed")]
		ConfigurationChanged = 0x40,

		[System.ComponentModel.Description("Cold start")]
		ColdStart = 0x20,

		[System.ComponentModel.Description("More status available")]
		MoreStatusAvailable = 0x10,

		[System.ComponentModel.Description("Output current fixed")]
		PrimaryVariableAnalogOutputFixed = 0x08,

		[System.ComponentModel.Description("Analog output saturated")]
		PrimaryVariableAnalogOutputSaturated = 0x04,

		[System.ComponentModel.Description("Variable (not primary) out of limits")]
		NonPrimaryVariableOutOfLimits = 0x02,

		[System.ComponentModel.Description("Primary variable out of limits")]
		PrimaryVariableOutOfLimits = 0x01
	}

	public class FieldDeviceStatus : IFormattable
	{
		private FieldDeviceStatusFlags value;
		public FieldDeviceStatusFlags Value
		{
			get { return value; }
		}

		/// <summary>
		/// Leaves the flags at zero, which ToString shows as OK.
		/// </summary>
		public FieldDeviceStatus()
        {
        }

		public FieldDeviceStatus(byte value)
		{
			this.value = (FieldDeviceStatusFlags) value;
		}

		public override string ToString()
		{
			if (value == 0) return "OK";

			bool needComma = false;
			string comma = ", ";

			// The mask starts at the top bit and shifts right after each of eight steps; for
			// example, 0x81 yields the malfunction text, a comma, and then the primary variable
			// out of limits text.
			int mask = 0x80;

            System.Text.StringBuilder builder = new System.Text.StringBuilder();
			for (int i = 0; i < 8; i++)
			{
				if (IsSet((FieldDeviceStatusFlags)mask))
				{
					if (needComma)
						builder.Append(comma);

					builder.Append(ConvertersLib.Enum.GetDescription((FieldDeviceStatusFlags)mask, Resources.Resource.ResourceManager));
					needComma = true;
				}

				mask >>= 1;
			}

			return builder.ToString();
		}

		private bool IsSet(FieldDeviceStatusFlags mask)
		{
			return ((value & mask) == mask);
		}

        public string ToString(string format, IFormatProvider formatProvider)
        {
			// A null format means the general format.
			switch ((format ?? "G").ToUpper())
			{
				// Only the exact one-letter formats D and X, in either case, reach here, and the
				// original string is passed on. So x gives lowercase hex, while X2 falls through
				// to the default text; formatProvider is not used.
				case "D":
				case "X":
					return ((byte)value).ToString(format);

				case "L":
					return this.ToString();

				default:
					// Any other format gives the default text.
					return this.ToString();
			}
        }
    }
}
