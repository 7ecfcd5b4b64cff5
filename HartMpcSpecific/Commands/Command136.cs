using Hart.Universal;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 136: read a linearization table; the request is the container index, the reply
	/// the three points in the layout of command 135.
	/// </summary>
	public class Command136 : HartCommand
	{
		private const int PointCount = 3;

		public Command136(Device device, byte container) : base(136, device, "Read linearization table")
		{
			Container = container;
		}

		public byte Container { get; }

		public Point[] Table { get; private set; } = new Point[PointCount];

		public override byte[] GetData() => new[] { Container };

		public override bool SetData(byte[] data)
		{
			if (data.Length < PointCount * 8)
			{
				return false;
			}

			var table = new Point[PointCount];
			for (var i = 0; i < PointCount; i++)
			{
				table[i] = new Point(GetFloatValue(data, i * 8), GetFloatValue(data, i * 8 + 4));
			}
			Table = table;

			return true;
		}
	}
}
