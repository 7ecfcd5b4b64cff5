/*
 * Reads the start point reply as one float into StartPointRad; command 242 routes its echo through
 * the same static parser.
 */
namespace MpcCommandsLib
{
	using ConvertersLib;
	using HartUniversalCommandsLib;

	/// <summary>
	/// Reads the start point (rad) in the command 242 layout.
	/// </summary>
	public class Command243 : HartCommandWrapper<MpcDevice>
	{
		public Command243(MpcDevice device)
			: base(243, device, StringRes.Command243Description)
		{
		}

		public override bool SetData(byte[] data)
		{
			return SetStartPointRad(device, data);
		}

		internal static bool SetStartPointRad(MpcDevice device, byte[] data)
		{
			// Fewer than four bytes return false and keep the old value.
			if (data.Length < 4) return false;
			device.StartPointRad = Converters.GetFloat(data, 0);
			return true;
		}
	}
}
