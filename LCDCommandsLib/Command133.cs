/*
 * Reads the six LCD settings with command 133 and stores them on the device wrapper, using the
 * same byte layout that Command132 writes.
 */
namespace LCDCommandsLib
{
	using ConvertersLib;
	using CommandTransactionLib;
	using HartUniversalCommandsLib;
	
	public class Command133: HartCommandWrapper<BrasatraDeviceWithLCD>
	{
		
		public Command133(BrasatraDeviceWithLCD device) : base (133,device,StringRes.Command133Description)
		{
		}
		
		public override bool SetData(byte[] data)
		{
			// A reply shorter than six bytes returns false and changes nothing.
			if (data.Length >= 6) {
				device.LCDControlMode = (LcdLocalControl) data[0];
				device.LCDMeterConfiguration = (LcdMeterConfiguration) data[1];
				device.LCDMeterDisplayMode = (LcdMeterDisplayMode) data[2];
				device.LCDMeterDispEBiasCnt = (byte) data[3];
				device.LCDMeterDisplayVariable = (LcdMeterDisplayVariable) data[4];
				device.LCDMeterDisplayDecimalPoint = (LcdMeterDisplayDecimalPoint) data[5];
				
				return true;
			}
			return false;
		}
	}
}
