/*
 * Stub for command 240 that parses requests with a real Command240, stores the long tag on the
 * device stub on success, and answers with the stored tag re-encoded.
 */
using Hart.MpcSpecific.Commands;
using Hart.Universal;

namespace Hart.MpcSpecific.Mocks.CommandStubs
{
	internal class Command240Stub : HartCommand
	{
		public Command240Stub(DeviceStub device) : base(240, device.Device, string.Empty) => _device = device;

		public override bool SetData(byte[] data)
		{
			// Device is the one given to the base constructor, the device stub's own Device.
			var cmd = new Command240(Device, string.Empty);
			if (cmd.SetData(data))
			{
				_device.LongTag = cmd.LongTag;

				return true;
			}

			return false;
		}

		public override byte[] GetData() => new Command240(Device, _device.LongTag).GetData();

		private readonly DeviceStub _device;
	}
}
