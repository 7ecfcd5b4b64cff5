namespace MPCLinTableCommandsLib
{
	using ConvertersLib;

	/// <summary>
	/// Writes one block of three table points: the points as float pairs (X, Y), then the block
	/// number, 25 bytes. The reply echoes the points, which are stored like a read.
	/// </summary>
	public class Command135 : Command136
	{
		private readonly float[] values;

		public Command135(LinTableDeviceExtension device, int block, float x0, float y0, float x1, float y1, float x2, float y2)
			: base(135, device, block, "Write linearisation table")
		{
			values = new[] { x0, y0, x1, y1, x2, y2 };
		}

		public override byte[] GetData()
		{
			var buf = new byte[values.Length * 4 + 1];
			for (var i = 0; i < values.Length; i++)
			{
				Converters.SetFloat(values[i], buf, i * 4);
			}
			buf[values.Length * 4] = (byte) block;
			return buf;
		}
	}
}
