/*
 * Stub for command 231 that answers with the device stub's product code as a fixed 16-byte UTF-8
 * field.
 */
using System.Text;
using Hart.MpcSpecific.Commands;
using Hart.Universal;

namespace Hart.MpcSpecific.Mocks.CommandStubs
{
	internal class Command231Stub : HartCommand
	{
		public Command231Stub(DeviceStub device) : base(231, device.Device, string.Empty) => _device = device;

		public override byte[] GetData()
		{
			var buffer = new byte[16];
			var encoding = new UTF8Encoding();

			// Sixteen spaces are appended so shorter codes are padded; only the first 16
			// characters are encoded.
			encoding.GetBytes(_device.ProductCode + "                ", 0, 16, buffer, 0);

			return buffer;
		}

		private readonly DeviceStub _device;
	}
}
