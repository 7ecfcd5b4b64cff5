/*
 * Stub for command 243 that answers with the device stub's start point encoded as a Command242
 * payload, reflecting the last successful command 242 write.
 */
using Hart.MpcSpecific.Commands;
using Hart.Universal;

namespace Hart.MpcSpecific.Mocks.CommandStubs
{
	internal class Command243Stub : HartCommand
	{
		public Command243Stub(DeviceStub device) : base(243, device.Device, string.Empty) => _device = device;

		public override byte[] GetData() => new Command242(Device, _device.StartPointRad).GetData();

		private readonly DeviceStub _device;
	}
}
