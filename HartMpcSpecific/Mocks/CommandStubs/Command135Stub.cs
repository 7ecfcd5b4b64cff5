/*
 * Stub for command 135 that writes three linearization points into the device stub's table for one
 * container and answers with that table encoded as a Command135 payload.
 */
using Hart.MpcSpecific.Commands;
using Hart.Universal;

namespace Hart.MpcSpecific.Mocks.CommandStubs
{
	internal class Command135Stub : HartCommand
	{
		public Command135Stub(DeviceStub device) : base(135, device.Device, string.Empty) => _device = device;

		public override bool SetData(byte[] data)
		{
			if (data.Length < 25)
			{
				return false;
			}

			// Command136 parses the points from the request; byte 24 then picks the container
			// whose table gets points 0 to 2.
			var cmd = new Command136(_device.Device, 0);
			cmd.SetData(data);

			_container = data[24];
			// GetLinTable returns the stored array, creating it on first use, so these writes
			// persist in the device stub.
			var table = _device.GetLinTable(_container);
			table[0] = cmd.Table[0];
			table[1] = cmd.Table[1];
			table[2] = cmd.Table[2];

			return true;
		}

		public override byte[] GetData() => new Command135(_device.Device, _container, _device.GetLinTable(_container)).GetData();

		private readonly DeviceStub _device;
		private byte _container;
	}
}
