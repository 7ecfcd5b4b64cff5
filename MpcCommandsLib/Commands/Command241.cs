namespace MpcCommandsLib
{
	using HartUniversalCommandsLib;

	/// <summary>
	/// Reads the long tag in the layout of universal command 20.
	/// </summary>
	public class Command241 : Command20
	{
		public Command241(MpcDevice device)
			: base(241, device, StringRes.Command241Description)
		{
		}
	}
}
