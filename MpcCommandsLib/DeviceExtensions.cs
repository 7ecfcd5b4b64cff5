namespace MpcCommandsLib
{
	using HartUniversalCommandsLib;

	public static class MpcDeviceExtensions
	{
		/// <summary>
		/// MSP1 transmitters report device type 0 with hardware revision 10 (PT) or 24 (TT).
		/// </summary>
		public static bool IsMsp1(this IHartUniversalDevice device)
		{
			return device.ManufacturerDeviceTypeCode == 0 &&
				   (device.HardwareRevision == 10 || device.HardwareRevision == 24) &&
				   device.SoftwareRevision >= 1;
		}
	}
}
