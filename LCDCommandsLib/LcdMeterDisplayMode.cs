// <summary>
// Command 132 parameters - mode
// </summary>
namespace LCDCommandsLib
{
	using System;
	using System.ComponentModel;
	
	/// <summary>
	/// Single or multiple choice.
	/// </summary>
	[Flags]
	public enum LcdMeterDisplayMode : byte
	{
		/// <summary>
		/// Flags: bits may be combined into one byte.
		/// </summary>
		[Description("Inversion")]
		Reverse = 0x01,
		[Description("Normal")]
		LeftRotation = 0x02,
		[Description("Test LCD")]
		TestLCD = 0x04,
		[Description("LCD Bias Ratio 1/6")]
		LCDBiasRatio = 0x08,
		// names the LCD configurator uses for the same bits
		[Description("Inversion")]
		ReverseDisplayOn = Reverse,
		[Description("Normal")]
		RotationModeOn = LeftRotation,
		[Description("Test LCD")]
		TestLCDModeOn = TestLCD,
		[Description("LCD Bias Ratio 1/6")]
		LcdBiasRatioModeOn = LCDBiasRatio
	}
}
