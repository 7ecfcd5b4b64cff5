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
		DisplayUnit = 0x08
	}
}
