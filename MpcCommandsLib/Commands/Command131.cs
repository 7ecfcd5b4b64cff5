namespace MpcCommandsLib
{
	using HartUniversalCommandsLib;

	/// <summary>
	/// Trims the lower point of a channel; same layout as command 130.
	/// </summary>
	public class Command131 : Command130
	{
		public Command131(MpcDevice device, byte chan, UnitsCodes unit, float lowerTrimPoint)
			: base(131, device, chan, unit, lowerTrimPoint, StringRes.Command131Description)
		{
		}
	}
}
