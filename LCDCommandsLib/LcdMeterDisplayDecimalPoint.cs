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
		XXXXX_ = 6,
		// names the LCD configurator uses for the same codes
		[Description(".XXXXX")]
		FiveDecimalPoints = _XXXXX,
		[Description("X.XXXX")]
		FourDecimalPoints = X_XXXX,
		[Description("XX.XXX")]
		ThreeDecimalPoints = XX_XXX,
		[Description("XXX.XX")]
		TwoDecimalPoints = XXX_XX,
		[Description("XXXX.X")]
		OneDecimalPoint = XXXX_X,
		[Description("XXXXX.")]
		ZeroDecimalPoints = XXXXX_
	}
}
