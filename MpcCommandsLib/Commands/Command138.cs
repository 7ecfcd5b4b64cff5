namespace MpcCommandsLib
{
	using HartUniversalCommandsLib;

	/// <summary>
	/// Returns the device to its factory settings; the one request byte is the undo type.
	/// </summary>
	public class Command138 : HartCommandWrapper<MpcDevice>
	{
		private readonly UndoType undoType;

		public Command138(MpcDevice device, UndoType undoType)
			: base(138, device, StringRes.Command138Description)
		{
			this.undoType = undoType;
		}

		public override byte[] GetData()
		{
			return new[] { (byte) undoType };
		}
	}
}
