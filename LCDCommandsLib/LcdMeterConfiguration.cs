// <summary>
// Command 132 parameters - meter configuration
// </summary>
namespace LCDCommandsLib
{
	/// <summary>
	/// Byte values sent as the second byte of command 132.
	/// </summary>
	public enum LcdMeterConfiguration : byte
	{
		NotInstalled = 0,
		IntegralLCD = 1,
		DigitalLED = 2,
		Analog4_20 = 3,
		AnalogLED4_20  = 4 
	}
}
