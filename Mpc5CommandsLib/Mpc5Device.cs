/*
 * Wraps a HartUniversalDevice as an MPC5 device and holds the values the MPC5 commands write into
 * it: AIFB settings, filtration and alarm flags, the six revisions from Command230 and the supply
 * voltage from Command254. The fields and setters are internal, so only code in this assembly can
 * change them, and the public side is read-only.
 */
namespace Mpc5CommandsLib
{
	using HartUniversalCommandsLib;
	using MpcCommandsLib;

	public class Mpc5Device : MpcDevice, IMPC5Device
	{
		public Mpc5Device(HartUniversalDevice device) : this(device, new Revision(), new Revision())
		{
		}

		public Mpc5Device(HartUniversalDevice device, Revision cpuSoftwareRevision, Revision cpuHardwareRevision) : base(device)
		{
			universalDevice = device;
			this.cpuSoftwareRevision = cpuSoftwareRevision;
			this.cpuHardwareRevision = cpuHardwareRevision;
		}

		public static implicit operator HartUniversalDevice(Mpc5Device mpc5)
		{
			return mpc5 != null ? mpc5.universalDevice : null;
		}

		/// <summary>
		/// Each explicit conversion builds a new Mpc5Device with default Revision values, so values
		/// already read into another wrapper are not carried over; null maps to null.
		/// </summary>
		public static explicit operator Mpc5Device(HartUniversalDevice universal)
		{
			return universal != null ? new Mpc5Device(universal) : null;
		}

		/// <summary>
		/// Returns an existing Mpc5Device as is, wraps a HartUniversalDevice in a new one, and
		/// returns null for anything else, including null.
		/// </summary>
		public static Mpc5Device FromObject(object device)
		{
			switch (device)
			{
				case Mpc5Device mpc5Device: return mpc5Device;
				case HartUniversalDevice hartUniversalDevice: return (Mpc5Device) hartUniversalDevice;
				default: return null;
			}
		}

		internal byte aifb_Byte1;
		public AIFBModeFlags AIFBMode { get; internal set; }

		/// <summary>
		/// The new modifier hides the base members to narrow their setters to internal, while the
		/// value itself stays stored in MpcDevice.
		/// </summary>
		public new byte Filtration
		{
			get => base.Filtration;
			internal set => base.Filtration = value;
		}

		public new AlarmConfigFlags AlarmConfiguration
		{
			get => base.AlarmConfiguration;
			internal set => base.AlarmConfiguration = value;
		}

		internal Revision cpuHardwareRevision = new Revision();
		public Revision CpuHardwareRevision => cpuHardwareRevision;

		internal Revision cpuSoftwareRevision = new Revision();
		public Revision CpuSoftwareRevision => cpuSoftwareRevision;

		internal Revision masterSoftwareRevision = new Revision();
		public Revision MasterSoftwareRevision => masterSoftwareRevision;

		internal Revision slaveSoftwareRevision = new Revision();
		public Revision SlaveSoftwareRevision => slaveSoftwareRevision;

		internal Revision adcHardwareRevision = new Revision();
		public Revision AdcHardwareRevision => adcHardwareRevision;

		internal Revision hartSoftwareRevision = new Revision();
		public Revision HartSoftwareRevision => hartSoftwareRevision;

		internal float avdd;
		public float AVDD => avdd;

		ProductId IMPC5Device.ProductId => base.ProductId;

		/// <summary>
		/// Device type codes of the MPC5 family and the MPC transmitters calibrated like it.
		/// </summary>
		public enum DeviceTypeCode : byte
		{
			Mpc5 = 0x7B,
			MarkII = 0x78,
			DpcMarkII = 0x77,
			PpcMarkII = 0x76,
			Apc = 0x7D,
			RPC = 0x7C
		}
	}
}
