using Hart.Universal;
using Hart.Universal.Tables;

namespace Hart.MpcSpecific.Mpc3
{
	/// <summary>
	/// Extension methods for the Device class for MPC3 support
	/// </summary>
	public static class DeviceExtensions
	{
		/// <summary>
		/// Device type code shared by every check here; a device with any other type fails all of
		/// them, whatever its revision bytes.
		/// </summary>
		private const int Mpc3DeviceType = 125;

		/// <summary>
		/// Indicates whether the device is MPC rev 7
		/// </summary>
		/// <param name="device">Device parameter</param>
		/// <returns>True if the original device is MPC rev 7</returns>
		public static bool IsMpc3Rev7(this Device device) => device.DeviceType == Mpc3DeviceType && device.HardwareRevisionLevel >= 56 && device.SoftwareRevisionLevel >= 16;

		/// <summary>
		/// Indicates whether the device is MPC3
		/// </summary>
		/// <param name="device">Device parameter</param>
		/// <returns>True if the original device is MPC3</returns>
		public static bool IsMpc3(this Device device) => device.DeviceType == Mpc3DeviceType;

		/// <summary>
		/// Indicates whether the device is MPC3 with the specified HW revision
		/// </summary>
		/// <param name="device">Device parameter</param>
		/// <param name="rev">The requested HW revision</param>
		/// <returns>True if the original device is MPC with the specified HW revision</returns>
		public static bool IsMpc3HRev(this Device device, int rev) => device.DeviceType == Mpc3DeviceType && (device.HardwareRevisionLevel >> 3) == rev;

		/// <summary>
		/// Indicates whether the device is MPC3 with the specified HW revision and Sign
		/// </summary>
		/// <param name="device">Device parameter</param>
		/// <param name="rev">The requested HW revision</param>
		/// <param name="sign">The requested Sign</param>
		/// <returns>True if the original device is MPC with the specified HW revision and Sign</returns>
		public static bool IsMpc3HRev(this Device device, int rev, int sign)
		{
			// The hardware revision byte packs the revision in the upper bits and a sign in the
			// low three bits: 58 gives revision 7, sign 2.
			int dev = device.HardwareRevisionLevel >> 3;
			int sw = device.HardwareRevisionLevel & 0x7;

			// All three parts must match exactly, so revision 7 with sign 3 fails a request for 7
			// and sign 2.
			return device.DeviceType == Mpc3DeviceType && dev == rev && sw == sign;
		}

		/// <summary>
		///  Indicates whether the device is MPC3 with the specified HW revision or greater revision.
		/// </summary>
		/// <param name="device">Device parameter</param>
		/// <param name="rev">The requested HW revision</param>
		/// <returns>True if the original device is MPC3 with the specified HW revision or greater revision</returns>
		public static bool IsMpc3HRevEqualOrGreater(this Device device, int rev) => device.DeviceType == Mpc3DeviceType && (device.HardwareRevisionLevel >> 3) >= rev;

		/// <summary>
		///  Indicates whether the device is MPC3 with the specified HW revision and Sign or greater revision.
		/// </summary>
		/// <param name="device">Device parameter</param>
		/// <param name="rev">The requested HW revision</param>
		/// <param name="sign">The requested Sign</param>
		/// <returns>True if the original device is MPC3 with the specified HW revision and Sign or greater revision</returns>
		public static bool IsMpc3HRevEqualOrGreater(this Device device, int rev, int sign)
		{
			// Same split as above: upper bits give the revision, low three bits the sign.
			int dev = device.HardwareRevisionLevel >> 3;
			int sw = device.HardwareRevisionLevel & 0x7;

			// The sign only matters when the revisions are equal; any higher revision passes
			// whatever its sign, so 8 with sign 0 passes a request for 7 and sign 5.
			return device.DeviceType == Mpc3DeviceType && ((dev == rev && sw >= sign) || dev > rev);
		}

		/// <summary>
		/// Indicates whether the device is MPC3 with the specified HW revision or greater revision.
		/// </summary>
		/// <param name="device">Device parameter</param>
		/// <param name="fromRev">The requested starting HW revision</param>
		/// <param name="toRev">The requested ending HW revision</param>
		/// <returns>True if the original device is MPC3 with the specified HW revision or inside the range</returns>
		public static bool IsMpc3HRevInRange(this Device device, int fromRev, int toRev)
		{
			// Only the revision part is compared; the sign bits are ignored, and both bounds are
			// inclusive.
			int dev = device.HardwareRevisionLevel >> 3;

			return device.DeviceType == Mpc3DeviceType && dev >= fromRev && dev <= toRev;
		}
	}
}
