/*
 * Stub for command 136 that remembers the requested container and answers with that container's
 * linearization table, encoded as a Command135 payload.
 */
using Hart.MpcSpecific.Commands;
using Hart.Universal;

namespace Hart.MpcSpecific.Mocks.CommandStubs
{
	internal class Command136Stub : HartCommand
	{
		public Command136Stub(DeviceStub device) : base(136, device.Device, string.Empty) => _device = device;

		public override bool SetData(byte[] data)
		{
			// An empty request is rejected; only the first byte is used, and any further bytes are
			// ignored.
			if (data.Length == 0)
			{
				return false;
			}

			_container = data[0];

			return true;
		}

		public override byte[] GetData() => new Command135(_device.Device, _container, _device.GetLinTable(_container)).GetData();

		private readonly DeviceStub _device;
		private byte _container;
	}
}
