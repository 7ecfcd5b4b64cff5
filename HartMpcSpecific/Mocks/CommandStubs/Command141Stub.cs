/*
 * Stub for command 141 that parses requests with a real Command141 and copies alarms, filtration
 * and both AIFB bytes onto the device stub only when parsing succeeds.
 */
using Hart.MpcSpecific.Commands;
using Hart.Universal;

namespace Hart.MpcSpecific.Mocks.CommandStubs
{
	internal class Command141Stub : HartCommand
	{
		public Command141Stub(DeviceStub device) : base(141, device.Device, string.Empty) => _device = device;

		public override bool SetData(byte[] data)
		{
			var cmd = new Command141(_device.Device, 0, 0, 0, 0);
			if (cmd.SetData(data))
			{
				_device.Alarms = cmd.Alarms;
				_device.Filtration = cmd.Filtration;
				_device.Aifb0 = cmd.Aifb0;
				_device.Aifb1 = cmd.Aifb1;

				return true;
			}

			return false;
		}

		/// <summary>
		/// The reply re-encodes the values held by the device stub, so commands 141 and 142 report
		/// the same state.
		/// </summary>
		public override byte[] GetData() => new Command141(_device.Device, _device.Alarms, _device.Filtration, _device.Aifb0, _device.Aifb1).GetData();

		private readonly DeviceStub _device;
	}
}
