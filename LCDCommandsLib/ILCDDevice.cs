// <summary>
// ILCDDevice - interface for LCD
// </summary>
namespace LCDCommandsLib
{
	/// <summary>
	/// Read-only view of the LCD settings. BrasatraDeviceWithLCD implements it with internal
	/// setters that the commands' SetData fill in.
	/// </summary>
	public interface ILCDDevice
	{
		LcdLocalControl LCDControlMode{get;}
		LcdMeterConfiguration LCDMeterConfiguration{get;}
		LcdMeterDisplayMode LCDMeterDisplayMode {get;}
		/// <summary>
		/// Raw byte, not an enum.
		/// </summary>
		byte LCDMeterDispEBiasCnt{get;}
		LcdMeterDisplayVariable LCDMeterDisplayVariable{get;}
		LcdMeterDisplayDecimalPoint LCDMeterDisplayDecimalPoint{get;}
		string UserUnit{get;}
		float RearrangeShift{get;}
		float RearrangeAmpl{get;}
	}
}
