// <summary>
// Command 132 parameters - Meter Display Variable - MPC2
// </summary>
namespace LCDCommandsLib
{
	/// <summary>
	/// Plain values 0-3, not flags, unlike LcdMeterDisplayVariable.
	/// </summary>
	public enum LcdMeterDisplayVariableMpc2 : byte
	{
		Current			= 0,
		Pressure		= 1,
		PercentOfRange	= 2,
		UserRerange		= 3
	}
}
