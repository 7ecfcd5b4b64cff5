namespace MpcCommandsLib
{
	using System.Text;
	using HartUniversalCommandsLib;

	/// <summary>
	/// Reads the 16-byte product code field: text padded with spaces, or on newer devices the
	/// BCD product identifier.
	/// </summary>
	public class Command231 : HartCommandWrapper<MpcDevice>
	{
		public Command231(MpcDevice device)
			: base(231, device, StringRes.Command231Description)
		{
		}

		public override bool SetData(byte[] data)
		{
			if (data.Length < 16) return false;
			device.ProductCode = Encoding.ASCII.GetString(data, 0, 16);
			device.ProductId = new ProductId(data, 0);
			return true;
		}
	}
}
