using System.Text;
using Hart.Universal;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 240: write the long tag, 32 bytes UTF-8, zero-padded; the reply (and the reply of
	/// the read command 241) has the same layout.
	/// </summary>
	public class Command240 : HartCommand
	{
		private const int DataSize = 32;

		public Command240(Device device, string longTag) : base(240, device, "Write long tag")
		{
			longTag = longTag ?? string.Empty;
			LongTag = longTag.Length > DataSize ? longTag.Substring(0, DataSize) : longTag;
		}

		public string LongTag { get; private set; }

		public override byte[] GetData()
		{
			var data = new byte[DataSize];
			new UTF8Encoding().GetBytes(LongTag, 0, LongTag.Length, data, 0);
			return data;
		}

		public override bool SetData(byte[] data)
		{
			if (data.Length < DataSize)
			{
				return false;
			}

			LongTag = new UTF8Encoding().GetString(data, 0, DataSize).TrimEnd('\0');

			return true;
		}
	}
}
