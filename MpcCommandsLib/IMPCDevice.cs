namespace MpcCommandsLib
{
	using HartUniversalCommandsLib;

	/// <summary>
	/// Read-only view of an MPC transmitter: trim points (command 129), alarm configuration and
	/// filtration (141/142), product code (231), working limits (237), long tag (240/241) and
	/// start point (242/243).
	/// </summary>
	public interface IMPCDevice
	{
		UnitsCodes SensorTrimPointsUnit { get; }

		float SensorLowerTrimPoint { get; }

		float SensorUpperTrimPoint { get; }

		UnitsCodes CurrentTrimPointsUnit { get; }

		float CurrentLowerTrimPoint { get; }

		float CurrentUpperTrimPoint { get; }

		AlarmConfigFlags AlarmConfiguration { get; }

		byte Filtration { get; }

		string ProductCode { get; }

		UnitsCodes MaxWorkPressureUnit { get; }

		float MaxWorkPressure { get; }

		UnitsCodes MinWorkPressureUnit { get; }

		float MinWorkPressure { get; }

		UnitsCodes MaxWorkTemperatureUnit { get; }

		float MaxWorkTemperature { get; }

		UnitsCodes MinWorkTemperatureUnit { get; }

		float MinWorkTemperature { get; }

		string LongTag { get; }

		float StartPointRad { get; }
	}
}
