/*
 * Classifies devices by manufacturer identification code and device type code. Each model check
 * also requires one of the two manufacturer codes.
 */
namespace LCDCommandsLib
{
	using HartUniversalCommandsLib;
	
	public static class DeviceExtensions
	{
		public static bool IsBrasatraDevice(this IHartUniversalDevice device)
		{
			return (device.ManufacturerIdentificationCode == 188 || // MPT
			        device.ManufacturerIdentificationCode == 14 );  // MPC
		}
		
		public static bool IsMpt3Device(this IHartUniversalDevice device)
		{
			return device.IsBrasatraDevice() && device.ManufacturerDeviceTypeCode == 121;
		}
		
		public static bool IsMpt5Device(this IHartUniversalDevice device)
		{
			// MPT5 also needs a hardware revision from 80 to 167. Type 122 at revision 168 is not
			// MPT5, so it gets commands 244/245.
			return device.IsBrasatraDevice() &&
				(device.ManufacturerDeviceTypeCode == 122 && device.HardwareRevision >= 80 &&
				 device.HardwareRevision < 168);
		}
		
		public static bool IsMpc2Device(this IHartUniversalDevice device)
		{
			return device.IsBrasatraDevice() && device.ManufacturerDeviceTypeCode == 126;
		}
		
		public static bool IsMpc4Device(this IHartUniversalDevice device)
		{
			return device.IsBrasatraDevice() && device.ManufacturerDeviceTypeCode == 124;
		}
	}
}
