/*
 * Writes the user unit and the rerange shift and amplitude, and parses the same fields from a
 * reply. The command number is 242 for MPT3 and MPT5 devices and 244 otherwise, while the byte
 * layout is chosen separately at construction. MPC2 and MPC4 use a 24-byte form, and every other
 * Brasatra device uses a 15-byte form. GetData and SetData just call the chosen delegates.
 */
namespace LCDCommandsLib
{
	using System;
	using System.Text;
	using ConvertersLib;
	using CommandTransactionLib;
	using HartUniversalCommandsLib;
	
	public class Command244: HartCommandWrapper<BrasatraDeviceWithLCD>
	{
		private string userUnit = string.Empty;
		private float rearrangeShift;
		private float rearrangeAmpl;
		
		public Command244(BrasatraDeviceWithLCD device, string userUnit, float rearrangeShift, float rearrangeAmpl)
			: base (CalculateProperCommandNumber(device), device, StringRes.Command244Description)
		{
			if (!device .IsBrasatraDevice())
				throw new ArgumentException("This is not Brasatra device");
			// Pads to 16 characters and cuts there, so "kPa" becomes kPa plus 13 spaces and null
			// becomes 16 spaces. The layouts then take 7 or 15 of these characters.
			this.userUnit = (userUnit + new string(' ', 16)).Substring(0, 16);
			this.rearrangeShift = rearrangeShift;
			this.rearrangeAmpl = rearrangeAmpl;
			
			if(device.IsMpc2Device() || device.IsMpc4Device()) {
				GetDataStrategy = this.GetDataMPC2;
				SetDataStrategy = this.SetDataMPC2;
			} else {
				GetDataStrategy = this.GetDataDefault;
				SetDataStrategy = this.SetDataDefault;
			}
		}
		
		delegate byte[] GetDataDelegate();
		GetDataDelegate GetDataStrategy;
		
		delegate bool SetDataDelegate(byte[] data);
		SetDataDelegate SetDataStrategy;
		
		private static byte CalculateProperCommandNumber(BrasatraDeviceWithLCD device)
		{
			return (device.IsMpt3Device() || device.IsMpt5Device()) ? (byte) 242 : (byte) 244;
		}
		
		public override byte[] GetData()
		{
			return GetDataStrategy();
		}
		
		public override bool SetData(byte[] data)
		{
			return SetDataStrategy(data);
		}
		
		private byte[] GetDataDefault()
		{
			
			var tmp = new byte[15];
			// Bytes 0-6 hold the unit, 7-10 the shift and 11-14 the amplitude.
			if(Encoding.ASCII.GetBytes(userUnit, 0, 7, tmp, 0) != 7)
				throw new ApplicationException(StringRes.ErrorDuringUserUnitConversionOccured);
			Converters.SetFloat(rearrangeShift, tmp, 7);
			Converters.SetFloat(rearrangeAmpl, tmp, 11);
			return tmp;
		}
		
		private byte[] GetDataMPC2()
		{
			var tmp = new byte[24];
			if(Encoding.ASCII.GetBytes(userUnit, 0, 15, tmp, 0) != 15)
				throw new ApplicationException("Error during User Unit conversion occured!");
			// Byte 15 is zero after the 15-character unit. The floats go at offsets 16 and 20 in
			// MSP430 format via the converter.
			tmp[15] = 0;
			Converters.IEE754_2_MSP430(rearrangeShift, tmp, 16);
			Converters.IEE754_2_MSP430(rearrangeAmpl, tmp, 20);
			return tmp;
		}
		
		private bool SetDataDefault(byte[] data)
		{
			if (data.Length >= 15) {
				// The unit is kept with its padding spaces.
				device.UserUnit = Encoding.ASCII.GetString(data, 0, 7);
				device.RearrangeShift = Converters.GetFloat(data, 7);
				device.RearrangeAmpl = Converters.GetFloat(data, 11);
				return true;
			}
			return false;
		}
		
		private bool SetDataMPC2(byte[] data)
		{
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
