using Hart.Universal;
using Hart.Universal.Tables;
using Converters = ConvertersLib.Converters;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 130: write upper trim point; data is the channel, the unit code and the value (6 bytes), echoed in
	/// the reply.
	/// </summary>
	public class Command130 : HartCommand
	{
		public Command130(Device device, byte chan, UnitCodes unit, float upperTrimPoint) : base(130, device, "Write upper trim point")
		{
			Chan = chan;
			Unit = unit;
			UpperTrimPoint = upperTrimPoint;
		}

		public byte Chan { get; }

		public UnitCodes Unit { get; }

		public float UpperTrimPoint { get; }

		public override byte[] GetData()
		{
			var data = new byte[6];
			data[0] = Chan;
			data[1] = (byte)Unit;
			Converters.SetFloat(UpperTrimPoint, data, 2);
			return data;
		}

		public override bool SetData(byte[] data) => data.Length >= 6;
	}
}
