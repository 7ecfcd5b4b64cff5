/*
 * Reads the user unit and the rerange shift and amplitude back into the device wrapper. Like
 * Command244, it uses 243 for MPT3 and MPT5 devices and 245 otherwise. It parses either the
 * 24-byte MPC2/MPC4 layout or the 15-byte default layout, chosen at construction.
 */
namespace LCDCommandsLib
{
	using System;
	using System.Text;
	using ConvertersLib;
	using CommandTransactionLib;
	using HartUniversalCommandsLib;
	
	public class Command245: HartCommandWrapper<BrasatraDeviceWithLCD>
	{
		public Command245(BrasatraDeviceWithLCD device) : base(CalculateProperCommandNumber(device), device,StringRes.Command245Description)
		{
			// The base constructor has already run at this point, so a non-Brasatra device still
			// reaches CalculateProperCommandNumber before this throws.
			if (!device .IsBrasatraDevice())
				throw new ArgumentException("This is not Brasatra device");
			
			if (device.IsMpc2Device() || device.IsMpc4Device())
				SetDataStrategy = this.SetDataMPC2;
			else
				SetDataStrategy = this.SetDataDefault;
		}
		
		delegate bool SetDataDelegate(byte[] data);
		SetDataDelegate SetDataStrategy;
		
		private static byte CalculateProperCommandNumber(BrasatraDeviceWithLCD device)
		{
			return (device.IsMpt3Device() || device.IsMpt5Device()) ? (byte) 243 : 
																	  (byte) 245;
		}
		
		public override bool SetData(byte[] data)
		{
			return SetDataStrategy(data);
		}
		
		private bool SetDataDefault(byte[] data)
		{
			// Replies shorter than the layout return false and leave the device unchanged.
			if (data.Length >= 15) {
				device.UserUnit = Encoding.ASCII.GetString(data, 0, 7);
				device.RearrangeShift = Converters.GetFloat(data, 7);
				device.RearrangeAmpl = Converters.GetFloat(data, 11);
				return true;
			}
			return false;
		}
		
		private bool SetDataMPC2(byte[] data)
		{
			// Byte 15 is skipped.
			if (data.Length >= 24) {
				device.UserUnit = Encoding.ASCII.GetString(data, 0, 15);
				device.RearrangeShift = Converters.MSP430_2_IEE754(data, 16);
				device.RearrangeAmpl = Converters.MSP430_2_IEE754(data, 20);
				return true;
			}
			return false;
		}
	}
}
