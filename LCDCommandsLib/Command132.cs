/*
 * Builds the write request for command 132, which sends six LCD settings, and parses the reply
 * onto the device wrapper. The constructor captures the values, GetData packs them into six bytes,
 * and SetData copies the same six bytes back onto the device's LCD properties.
 */
namespace LCDCommandsLib
{
	using ConvertersLib;
	using CommandTransactionLib;
	using HartUniversalCommandsLib;
	
	public class Command132: HartCommandWrapper<BrasatraDeviceWithLCD>
	{
		private readonly LcdLocalControl _localControl;
		private readonly LcdMeterConfiguration _meterConfig; 
		private readonly LcdMeterDisplayMode _meterDispMode;
		private readonly LcdMeterDisplayVariable _meterDispVar; 
		private readonly LcdMeterDisplayDecimalPoint _meterDispDecPoint; 
		private readonly byte _meterDispEBiasCnt;
		
		public Command132(BrasatraDeviceWithLCD device, LcdLocalControl localControl, LcdMeterConfiguration meterConfig, LcdMeterDisplayMode meterDispMode, LcdMeterDisplayVariable meterDispVar, LcdMeterDisplayDecimalPoint meterDispDecPoint ) : base(132, device,StringRes.Command132Description)
		{
			_localControl = localControl;
			_meterConfig = meterConfig;
			_meterDispMode = meterDispMode;
			_meterDispVar = meterDispVar;
			_meterDispDecPoint = meterDispDecPoint;
			// The bias count is not a parameter of this overload, so the wrapper's current value
			// is sent. That is 0x0A unless a read has changed it.
			_meterDispEBiasCnt = device.LCDMeterDispEBiasCnt;
		}
		
		public Command132(BrasatraDeviceWithLCD device, LcdLocalControl localControl, LcdMeterConfiguration meterConfig, LcdMeterDisplayMode meterDispMode, LcdMeterDisplayVariable meterDispVar, LcdMeterDisplayDecimalPoint meterDispDecPoint, byte meterDispEBiasCnt ) : base(132, device,StringRes.Command132Description)
		{
			_localControl = localControl;
			_meterConfig = meterConfig;
			_meterDispMode = meterDispMode;
			_meterDispVar = meterDispVar;
			_meterDispDecPoint = meterDispDecPoint;
			_meterDispEBiasCnt = meterDispEBiasCnt;
		}
		
		public override byte[] GetData()
		{
			// Byte order is control, configuration, mode, bias count, variable, decimal point. For
			// example, Enabled, IntegralLCD, Reverse|TestLCD, 0x0A, PercentOfRange, _XXXXX gives
			// 00 01 05 0A 01 01.
			byte[] data = new byte[] {(byte) _localControl, (byte) _meterConfig, (byte) _meterDispMode, _meterDispEBiasCnt, (byte) _meterDispVar,(byte) _meterDispDecPoint};
			return data;
		}
		
		public override bool SetData(byte[] data)
		{
			// With fewer than six bytes the device is left untouched and false is returned. Extra
			// bytes are ignored, and the casts do not check enum ranges.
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
