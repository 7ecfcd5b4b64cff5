/*
 * Stub for command 142 that answers with the device stub's alarm settings encoded as a Command141
 * payload, reflecting the last successful command 141 write.
 */
using Hart.MpcSpecific.Commands;
using Hart.Universal;

namespace Hart.MpcSpecific.Mocks.CommandStubs
{
	internal class Command142Stub : HartCommand
	{
		public Command142Stub(DeviceStub device) : base(142, device.Device, string.Empty) => _device = device;

		public override byte[] GetData() => new Command141(_device.Device, _device.Alarms, _device.Filtration, _device.Aifb0, _device.Aifb1).GetData();

		private readonly DeviceStub _device;
	}
}
