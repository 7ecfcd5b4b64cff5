/*
 * Stub for command 138 that keeps the first request byte and echoes it back as a one-byte
 * response.
 */
using Hart.Universal;

namespace Hart.MpcSpecific.Mocks.CommandStubs
{
	internal class Command138Stub : HartCommand
	{
		public Command138Stub(DeviceStub device) : base(138, device.Device, string.Empty)
		{
		}

		public override bool SetData(byte[] data)
		{
			if (data.Length < 1)
			{
				return false;
			}

			_undoType = data[0];

			return true;
		}

		/// <summary>
		/// Before any request arrives, the reply is a single zero byte.
		/// </summary>
		public override byte[] GetData() => new byte[] { _undoType };

		private byte _undoType;
	}
}
