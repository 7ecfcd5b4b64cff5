namespace MpcCommandsLib
{
	using HartUniversalCommandsLib;

	/// <summary>
	/// Writes the long tag; the layout is that of universal command 22 (32 characters), and the
	/// echo is stored on the device.
	/// </summary>
	public class Command240 : Command22
	{
		public Command240(MpcDevice device, string longTag)
			: base(240, device, longTag, StringRes.Command240Description)
		{
		}
	}
}
