/*
 * Stub for command 241 that answers with the device stub's long tag encoded as a Command240
 * payload, matching what command 240 last stored.
 */
using Hart.MpcSpecific.Commands;
using Hart.Universal;

namespace Hart.MpcSpecific.Mocks.CommandStubs
{
	internal class Command241Stub : HartCommand
	{
		public Command241Stub(DeviceStub device) : base(241, device.Device, string.Empty) => _device = device;

		public override byte[] GetData() => new Command240(Device, _device.LongTag).GetData();

		private readonly DeviceStub _device;
	}
}
