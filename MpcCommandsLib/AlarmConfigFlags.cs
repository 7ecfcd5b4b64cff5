using System;
using System.ComponentModel;

namespace MpcCommandsLib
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
		ANALOG_OUTPUT_ERROR = 0x1,

		/// <summary>
		/// The same bits under the names the plug-ins use: the APC-2000ALW (MPC5) screens and
		/// the APC-2000 (MPC3) screens, which call the ADC dynamic check what MPC5 uses for DS33.
		/// </summary>
		[Description("Namur mode")]
		NamurCurrentSignal = NAMUR_MODE,
		[Description("Low")]
		AlarmCurrentSignal = ALARM_CURRENT_LOW,
		[Description("Out of range error")]
		OutOfRangeError = OUT_OF_RANGE_ERROR,
		[Description("DS33 error")]
		Ds33Error = DS33_ERROR,
		[Description("Oscillator error")]
		OscillatorError = OSCILLATOR_ERROR,
		[Description("EEPROM error")]
		EepromError = EEPROM_ERROR,
		[Description("ADC7794 error")]
		AdcError = ADC7794_ERROR,
		[Description("HART modem error")]
		HartError = HART_MODEM_ERROR,
		[Description("Namur mode")]
		NamurCurrentMode = NAMUR_MODE,
		[Description("Low")]
		LowAlarmCurrent = ALARM_CURRENT_LOW,
		[Description("ADC dynamic error")]
		CtrlADCD = DS33_ERROR,
		[Description("ADC7794 error")]
		CtrlADC = ADC7794_ERROR,
		[Description("EEPROM error")]
		CtrlAT24 = EEPROM_ERROR,
		[Description("Oscillator error")]
		CtrlOsc = OSCILLATOR_ERROR,
		[Description("HART modem error")]
		CtrlModemPresence = HART_MODEM_ERROR
	}
}
