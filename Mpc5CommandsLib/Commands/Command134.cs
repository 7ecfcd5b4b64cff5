/*
 * Command 134 sends one byte holding the requested mode and stores the first byte of the reply in
 * ChartMode, kept apart from the requested value.
 */
namespace Mpc5CommandsLib.Commands
{
	using HartUniversalCommandsLib;

	public class Command134 : HartCommand
	{
		private readonly byte _requestedChartMode;

		public byte ChartMode { get; private set; }

		public Command134(HartUniversalDevice device, byte requestedChartMode)
			: base(134, device, "Write HART mode")
		{
			_requestedChartMode = requestedChartMode;
		}

		public override byte[] GetData()
		{
			return new[]{_requestedChartMode};
		}

		public override bool SetData(byte[] data)
		{
			// A reply shorter than one byte is rejected and ChartMode keeps its previous value.
			if (data.Length < 1) return false;
			ChartMode = data[0];
			return true;
		}
	}
}
