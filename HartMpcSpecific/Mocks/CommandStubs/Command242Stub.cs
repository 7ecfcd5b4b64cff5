/*
 * Stub for command 242 that parses requests with a real Command242, stores the start point on the
 * device stub on success, and answers with the stored value re-encoded.
 */
using Hart.MpcSpecific.Commands;
using Hart.Universal;

namespace Hart.MpcSpecific.Mocks.CommandStubs
{
	internal class Command242Stub : HartCommand
	{
		public Command242Stub(DeviceStub device) : base(242, device.Device, string.Empty) => _device = device;

		public override bool SetData(byte[] data)
		{
			// On a failed parse the stored start point stays unchanged and false is returned.
			var cmd = new Command242(Device, 0);
			if (cmd.SetData(data))
			{
				_device.StartPointRad = cmd.StartPointRad;

				return true;
			}

			return false;
		}

		public override byte[] GetData() => new Command242(Device, _device.StartPointRad).GetData();

		private readonly DeviceStub _device;
	}
}
