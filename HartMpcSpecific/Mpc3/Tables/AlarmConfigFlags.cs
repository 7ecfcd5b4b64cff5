using System;
using System.ComponentModel;

namespace Hart.MpcSpecific.Mpc3.Tables
{
	/// <summary>
	/// MPC3 alarm configuration byte (commands 141/142), same bits as the MPC5 one.
	/// </summary>
	[Flags]
	public enum AlarmConfigFlags : byte
	{
		[Description("Namur mode")]
		NamurCurrentMode = 0x80,
		[Description("Low alarm current")]
		LowAlarmCurrent = 0x40,
		[Description("Out of range error")]
		OutOfRangeError = 0x20,
		[Description("ADC dynamic error")]
		CtrlADCD = 0x10,
		[Description("Oscillator error")]
		CtrlOsc = 0x8,
		[Description("EEPROM error")]
		CtrlAT24 = 0x4,
		[Description("ADC error")]
		CtrlADC = 0x2,
		[Description("HART modem error")]
		CtrlModemPresence = 0x1
	}
}
