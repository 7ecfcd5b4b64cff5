namespace MPCLinTableCommandsLib
{
	using ConvertersLib;
	using HartUniversalCommandsLib;

	/// <summary>
	/// Reads one block of three table points: the request is the block number, the reply the
	/// three points as float pairs (X, Y), 24 bytes.
	/// </summary>
	public class Command136 : HartCommandWrapper<LinTableDeviceExtension>
	{
		public const int PointsPerBlock = 3;

		protected readonly int block;

		public Command136(LinTableDeviceExtension device, int block)
			: this(136, device, block, "Read linearisation table")
		{
		}

		protected Command136(byte cmdNo, LinTableDeviceExtension device, int block, string description)
			: base(cmdNo, device, description)
		{
			this.block = block;
		}

		public override byte[] GetData()
		{
			return new[] { (byte) block };
		}

		/// <summary>
		/// Points beyond the end of the device table are dropped.
		/// </summary>
		public override bool SetData(byte[] data)
		{
			if (data.Length < PointsPerBlock * 8) return false;
			for (var i = 0; i < PointsPerBlock; i++)
			{
				var index = block * PointsPerBlock + i;
				if (index < device.Table.Length)
				{
					device.Table[index] = new CommonsLib.Point(Converters.GetFloat(data, i * 8), Converters.GetFloat(data, i * 8 + 4));
				}
			}
			return true;
		}
	}
}
