namespace MpcCommandsLib
{
	using HartUniversalCommandsLib;

	/// <summary>
	/// MPC transmitter model over a universal device. The MPC commands of this library fill it;
	/// the long tag is kept on the universal device, so commands 20/22 and 240/241 share it.
	/// </summary>
	public class MpcDevice : HartUniversalDeviceWrapper, IMPCDevice
	{
		protected HartUniversalDevice universalDevice;

		public MpcDevice(HartUniversalDevice device) : base(device)
		{
			universalDevice = device;
		}

		/// <summary>
		/// Builds a new wrapper every time, so values read into an earlier wrapper are not carried
		/// over.
		/// </summary>
		public static explicit operator MpcDevice(HartUniversalDevice universal)
		{
			return universal != null ? new MpcDevice(universal) : null;
		}

		public UnitsCodes SensorTrimPointsUnit { get; internal set; }

		public float SensorLowerTrimPoint { get; internal set; }

		public float SensorUpperTrimPoint { get; internal set; }

		public UnitsCodes CurrentTrimPointsUnit { get; internal set; }

		public float CurrentLowerTrimPoint { get; internal set; }

		public float CurrentUpperTrimPoint { get; internal set; }

		/// <summary>
		/// Bytes 0 and 1 of commands 141 and 142, sent back unchanged by command 141.
		/// </summary>
		internal byte aifb0;
		internal byte aifb1;

		public byte Filtration { get; protected internal set; }

		public AlarmConfigFlags AlarmConfiguration { get; protected internal set; }

		public string ProductCode { get; internal set; }

		public ProductId ProductId { get; internal set; }

		public UnitsCodes MaxWorkPressureUnit { get; internal set; }

		public float MaxWorkPressure { get; internal set; }

		public UnitsCodes MinWorkPressureUnit { get; internal set; }

		public float MinWorkPressure { get; internal set; }

		public UnitsCodes MaxWorkTemperatureUnit { get; internal set; }

		public float MaxWorkTemperature { get; internal set; }

		public UnitsCodes MinWorkTemperatureUnit { get; internal set; }

		public float MinWorkTemperature { get; internal set; }

		public string LongTag => universalDevice.LongTag;

		public float StartPointRad { get; internal set; }
	}
}
