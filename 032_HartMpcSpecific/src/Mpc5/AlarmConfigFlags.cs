using System;
using System.ComponentModel;

namespace Hart.MpcSpecific.Mpc5
{
	/// <summary>
	/// Possible alarm configuration states.
	/// </summary>
	[Flags]
	public enum AlarmConfigFlags
	{
		[Description("Namur mode")]
		NAMUR_MODE = 0x80,
		[Description("Low")]
		ALARM_CURRENT_LOW = 0x40,
		[Description("Out of range error")]
		OUT_OF_RANGE_ERROR = 0x20,
		[Description("DS33 error")]
		DS33_ERROR = 0x10,
		[Description("Oscillator error")]
		OSCILLATOR_ERROR = 0x8,
		[Description("EEPROM error")]
		EEPROM_ERROR = 0x4,
		[Description("ADC7794 error")]
		ADC7794_ERROR = 0x2,
		[Description("HART modem error")]
		HART_MODEM_ERROR = 0x1,
		/// <summary>
		/// HART_MODEM_ERROR and ANALOG_OUTPUT_ERROR share 0x1. Testing either tests the same bit,
		/// and formatting the value 1 may show either name.
		/// </summary>
		[Description("Analog output error")]
		ANALOG_OUTPUT_ERROR = 0x1
	}
}
