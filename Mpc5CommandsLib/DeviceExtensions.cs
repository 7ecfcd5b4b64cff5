/*
 * Extension checks that classify a device in one of two ways: by its HART manufacturer device type
 * code and plain revision numbers, or by the CPU software revision an IMPC5Device reports,
 * compared with the fixed Revision constants. The revision tests rely on Revision's ordering
 * operators and CompareTo. Most range checks use 3.0 as an exclusive upper bound, which separates
 * 2.x firmware from the revision 3 line.
 */
namespace Mpc5CommandsLib
{
	using HartUniversalCommandsLib;

	public static class DeviceExtensions
	{
		private static readonly Revision Revision21 = new Revision(2, 1);
		private static readonly Revision Revision22 = new Revision(2, 2);
		private static readonly Revision Revision23 = new Revision(2, 3);
		private static readonly Revision Revision19 = new Revision(1, 9);
		private static readonly Revision Revision15 = new Revision(1, 5);
		private static readonly Revision Revision20 = new Revision(2, 0);
		private static readonly Revision Revision30 = new Revision(3, 0);
		private static readonly Revision Revision37 = new Revision(3, 7);
		private static readonly Revision Revision38 = new Revision(3, 8);

		/// <summary>
		/// Type codes 0x7B, 0x78, 0x77 and 0x76 are the Mpc5, MarkII, DpcMarkII and PpcMarkII
		/// values of Mpc5Device.DeviceTypeCode; IsMpcWithHart7 checks the same set without 0x7B.
		/// </summary>
		public static bool IsMpc5(this IHartUniversalDevice device)
		{
			return device.ManufacturerDeviceTypeCode == 0x7b ||
				   device.ManufacturerDeviceTypeCode == 0x78 ||
				   device.ManufacturerDeviceTypeCode == 0x77 ||
				   device.ManufacturerDeviceTypeCode == 0x76;
		}

		public static bool IsMpcWithHart7(this IHartUniversalDevice device)
		{
			return device.ManufacturerDeviceTypeCode == 0x78 ||
				   device.ManufacturerDeviceTypeCode == 0x77 ||
				   device.ManufacturerDeviceTypeCode == 0x76;
		}

		public static bool IsMpc5Sil(this IHartUniversalDevice device)
		{
			return device.SoftwareRevision == 2 && device.HardwareRevision >= 16;
		}

		/// <summary>
		/// True only for CPU software from 2.0 up to but not including 3.0, and then only when the
		/// device is also an IHartUniversalDevice whose type is neither 0x78 nor 0x77.
		/// </summary>
		public static bool IsMpc5Sil(this IMPC5Device device)
		{
			if (device.CpuSoftwareRevision >= Revision20 &&
				device.CpuSoftwareRevision < Revision30)
			{
				var universalHost = device as IHartUniversalDevice;
				return universalHost != null && !universalHost.IsMpcExi() && !universalHost.IsMpcExd();
			}
			return false;
		}

		public static bool IsMpcExi(this IHartUniversalDevice device)
		{
			return device.ManufacturerDeviceTypeCode == 0x78;
		}

		public static bool IsMpcExd(this IHartUniversalDevice device)
		{
			return device.ManufacturerDeviceTypeCode == 0x77;
		}

		public static bool IsMpc5Sil20(this IMPC5Device device)
		{
			return device.CpuSoftwareRevision == Revision20;
		}

		public static bool IsMpc5Sil21(this IMPC5Device device)
		{
			return device.CpuSoftwareRevision == Revision21;
		}

		public static bool IsMpc5Rev21OrNewer(this IMPC5Device device)
		{
			return device.CpuSoftwareRevision >= Revision21 &&
				   device.CpuSoftwareRevision < Revision30;
		}

		public static bool IsMpc5Rev22(this IMPC5Device device)
		{
			return device.CpuSoftwareRevision == Revision22;
		}

		public static bool IsMpc5Rev22OrNewer(this IMPC5Device device)
		{
			return device.CpuSoftwareRevision >= Revision22 &&
				   device.CpuSoftwareRevision < Revision30;
		}

		public static bool IsMpc5Rev23OrNewer(this IMPC5Device device)
		{
			return device.CpuSoftwareRevision >= Revision23 &&
				   device.CpuSoftwareRevision < Revision30;
		}

		/// <summary>
		/// HardwareRevision &gt;&gt; 3 drops the lowest three bits, so values 24 through 31 give 3
		/// and pass, while 16 gives 2 and fails.
		/// </summary>
		public static bool IsMpc5Rev3(this IHartUniversalDevice device)
		{
			return device.SoftwareRevision >= 3 && device.HardwareRevision >> 3 == 3;
		}

		public static bool IsMpc5Rev37OrNewer(this IMPC5Device device)
		{
			return device.CpuSoftwareRevision >= Revision37 || device.IsMpc5Rev38OrNewer();
		}

		public static bool IsMpc5Rev38OrNewer(this IMPC5Device device)
		{
			return device.CpuSoftwareRevision >= Revision38;
		}

		public static bool IsMpc5Rev19(this IMPC5Device device)
		{
			return device.CpuSoftwareRevision == Revision19;
		}

		/// <summary>
		/// True from 1.5 upward except exactly 2.0; for example, 1.9 and 2.1 pass, while 1.4 and
		/// 2.0 fail.
		/// </summary>
		public static bool IsMpc5DeviceWithNewLCD(this IMPC5Device device)
		{
			var oldChartVersion = Revision15;
			var errorPidVersion = Revision20;
			return device.CpuSoftwareRevision.CompareTo(oldChartVersion) >= 0 &&
				   device.CpuSoftwareRevision.CompareTo(errorPidVersion) != 0;
		}

		/// <summary>
		/// Hart 7 mode is judged only by the universal command revision the wrapper reports, not by
		/// the type codes that IsMpcWithHart7 checks.
		/// </summary>
		public static bool IsMpc5InHart7Mode(this Mpc5Device device)
		{
			return ((HartUniversalDeviceWrapper)device).UniversalCommandRevision == 7;
		}
	}
}
