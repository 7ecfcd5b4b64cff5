using Hart.Universal;
using Hart.Universal.Tables;
using Converters = ConvertersLib.Converters;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 131: write lower trim point; data is the channel, the unit code and the value (6 bytes), echoed in
	/// the reply.
	/// </summary>
	public class Command131 : HartCommand
	{
		public Command131(Device device, byte chan, UnitCodes unit, float lowerTrimPoint) : base(131, device, "Write lower trim point")
		{
			Chan = chan;
			Unit = unit;
			LowerTrimPoint = lowerTrimPoint;
		}

		public byte Chan { get; }

		public UnitCodes Unit { get; }

		public float LowerTrimPoint { get; }

		public override byte[] GetData()
		{
			var data = new byte[6];
			data[0] = Chan;
			data[1] = (byte)Unit;
			Converters.SetFloat(LowerTrimPoint, data, 2);
			return data;
		}

		public override bool SetData(byte[] data) => data.Length >= 6;
	}
}
