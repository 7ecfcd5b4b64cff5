// <summary>
// Command 132 parameters - Meter Display Variable 
// </summary>
namespace LCDCommandsLib
{
	using System;
	
	/// <summary>
	/// Flags: several variables can be shown at once by OR-ing bits.
	/// </summary>
	[Flags]
	public enum LcdMeterDisplayVariable : byte
	{
		PercentOfRange = 0x01,	// Multiple choices
		HeadOrElectronicTemp = 0x02,
		UserRerange = 0x04,
		DisplayUnit = 0x08,
		// names the LCD configurator uses: the units bit, the LCD2 codes (bits 1-2) and the MPC2 LCD1 codes (bits 0-1)
		DisplayUnitsOn = DisplayUnit,
		HeadTemp = HeadOrElectronicTemp,
		ElectronicTemp = 0x06,
		Mpc2_Pressure = 0x01,
		Mpc2_PercentOfRange = 0x02,
		Mpc2_UserRerange = 0x03
	}
}
