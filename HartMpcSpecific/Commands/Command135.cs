using Hart.Universal;
using Converters = ConvertersLib.Converters;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 135: write a linearization table; data is three points (X, Y floats, 24 bytes)
	/// followed by the container index.
	/// </summary>
	public class Command135 : HartCommand
	{
		private const int PointCount = 3;

		public Command135(Device device, byte container, Point[] table) : base(135, device, "Write linearization table")
		{
			Container = container;
			Table = table;
		}

		public byte Container { get; }

		public Point[] Table { get; }

		public override byte[] GetData()
		{
			var data = new byte[PointCount * 8 + 1];
			for (var i = 0; i < PointCount; i++)
			{
				Converters.SetFloat(Table[i].X, data, i * 8);
				Converters.SetFloat(Table[i].Y, data, i * 8 + 4);
			}
			data[PointCount * 8] = Container;
			return data;
		}

		public override bool SetData(byte[] data) => data.Length >= PointCount * 8;
	}
}
