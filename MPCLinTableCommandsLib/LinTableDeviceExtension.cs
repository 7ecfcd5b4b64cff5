namespace MPCLinTableCommandsLib
{
	using CommonsLib;
	using HartUniversalCommandsLib;

	/// <summary>
	/// A universal device with the linearisation table that commands 135 and 136 write and read,
	/// three points per block.
	/// </summary>
	public class LinTableDeviceExtension : HartUniversalDeviceWrapper, IMpcLinTableDevice
	{
		public const int TableSize = 21;

		public LinTableDeviceExtension(HartUniversalDevice device) : base(device)
		{
		}

		/// <summary>
		/// Builds a new wrapper with an empty table every time.
		/// </summary>
		public static explicit operator LinTableDeviceExtension(HartUniversalDevice universal)
		{
			return universal != null ? new LinTableDeviceExtension(universal) : null;
		}

		public Point[] Table { get; } = new Point[TableSize];
	}
}
