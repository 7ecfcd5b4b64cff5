namespace MpcCommandsLib
{
	/// <summary>
	/// The byte command 138 sends; the codes are those of the Li-24 undo types (0, 1, 2).
	/// </summary>
	public enum UndoType : byte
	{
		None = 0,
		SensorTrim = 1,
		AnalogOutputTrim = 2,
		// the names the APC-2000ALW plug-in uses for the same codes
		FactoryDefaults = None,
		UndoSensorTrim = SensorTrim,
		UndoAnalogOutputTrim = AnalogOutputTrim
	}
}
