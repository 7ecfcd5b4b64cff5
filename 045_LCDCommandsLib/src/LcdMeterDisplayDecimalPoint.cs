// <summary>
// Command 132 parameters - Display decimal point 
// </summary>
namespace LCDCommandsLib
{
	using System.ComponentModel;
	
	/// <summary>
	/// Values start at 1; 0 matches no member.
	/// </summary>
	public enum LcdMeterDisplayDecimalPoint : byte
	{
		[Description(".XXXXX")]
		_XXXXX = 1,
		[Description("X.XXXX")]
		X_XXXX = 2,
		[Description("XX.XXX")]
		XX_XXX = 3,
		[Description("XXX.XX")]
		XXX_XX = 4,
		[Description("XXXX.X")]
		XXXX_X = 5,
		[Description("XXXXX.")]
		XXXXX_ = 6
	}
}
