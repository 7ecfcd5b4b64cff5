namespace MpcCommandsLib
{
	/// <summary>
	/// The byte command 138 sends; the codes are those of the Li-24 undo types (0, 1, 2).
	/// </summary>
	public enum UndoType : byte
	{
		None = 0,
		SensorTrim = 1,
		AnalogOutputTrim = 2
	}
}
