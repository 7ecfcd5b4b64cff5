/*
 * Stub for command 130 that keeps the channel, unit and upper trim point from a request and
 * answers by encoding those values through a real Command130.
 */
using Hart.MpcSpecific.Commands;
using Hart.Universal;
using Hart.Universal.Tables;

namespace Hart.MpcSpecific.Mocks.CommandStubs
{
	internal class Command130Stub : HartCommand
	{
		public Command130Stub(DeviceStub device) : base(130, device.Device, string.Empty) => _device = device;

		public UnitCodes Unit { get; set; } = UnitCodes.kPa;

		public byte Chan { get; set; }

		public float UpperTrimPoint { get; set; } = 100;

		public override bool SetData(byte[] data)
		{
			// Request layout is channel byte, unit byte, then a four-byte float at offset 2: 1 + 1
			// + 4 = 6.
			if (data.Length < 6)
			{
				return false;
			}

			Chan = data[0];
			Unit = (UnitCodes)data[1];
			UpperTrimPoint = GetFloatValue(data, 2);

			return true;
		}

		public override byte[] GetData() => new Command130(_device.Device, Chan, Unit, UpperTrimPoint).GetData();

		private readonly DeviceStub _device;
	}
}
