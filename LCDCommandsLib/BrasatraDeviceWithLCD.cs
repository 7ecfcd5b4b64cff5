// <summary>
// Brasatra Devices with LCD common interface
// </summary>
namespace LCDCommandsLib
{
	using CommandTransactionLib;
	using ConvertersLib;
	using HartUniversalCommandsLib;
	
	
	/// <summary>
	/// Holds the last LCD settings read back from a device, next to the HART device it wraps. The
	/// command classes read and write these properties.
	/// </summary>
	public class BrasatraDeviceWithLCD : HartUniversalDeviceWrapper, IDevice, ILCDDevice
	{
		HartUniversalDevice universalDevice = null;
		public BrasatraDeviceWithLCD(HartUniversalDevice device) : base(device)
		{
			device.ManufacturerIdentificationCode.ToString();
			this.universalDevice = device;
			// These are the defaults before any read. Bias count 0x0A is what Command132's shorter
			// constructor sends, and the decimal point starts at code 1.
			this.LCDMeterDispEBiasCnt = 0x0A;
			this.LCDMeterDisplayDecimalPoint = LcdMeterDisplayDecimalPoint._XXXXX;
		}
		
		public static implicit operator HartUniversalDevice(BrasatraDeviceWithLCD lcdDevice)
		{
			return lcdDevice.universalDevice;
		}
		/// <summary>
		/// Builds a new wrapper each time, so its LCD properties start at these defaults rather
		/// than at values from an earlier wrapper.
		/// </summary>
		public static explicit operator BrasatraDeviceWithLCD(HartUniversalDevice universal)
		{
			return new BrasatraDeviceWithLCD(universal);
		}
		
		#region ILCDDevice implementation
		
		public LcdLocalControl LCDControlMode { get; internal set; }
		public LcdMeterConfiguration LCDMeterConfiguration { get; internal set; }
		public LcdMeterDisplayMode LCDMeterDisplayMode { get; internal set; }
		public byte LCDMeterDispEBiasCnt { get; internal set; }
		public LcdMeterDisplayVariable LCDMeterDisplayVariable { get; internal set; }
		public LcdMeterDisplayDecimalPoint LCDMeterDisplayDecimalPoint { get; internal set; }
		public string UserUnit { get; internal set; }
		public float RearrangeShift { get; internal set; }
		public float RearrangeAmpl { get; internal set; }
		
		#endregion
	}
}
