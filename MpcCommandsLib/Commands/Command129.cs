namespace MpcCommandsLib
{
	using ConvertersLib;
	using HartUniversalCommandsLib;

	/// <summary>
	/// Reads the last trim points: a sensor group and a current group, each a unit byte and two
	/// floats (lower, upper), 18 bytes.
	/// </summary>
	public class Command129 : HartCommandWrapper<MpcDevice>
	{
		public Command129(MpcDevice device)
			: base(129, device, StringRes.Command129Description)
		{
		}

		public override bool SetData(byte[] data)
		{
			if (data.Length < 18) return false;
			device.SensorTrimPointsUnit = (UnitsCodes) data[0];
			device.SensorLowerTrimPoint = Converters.GetFloat(data, 1);
			device.SensorUpperTrimPoint = Converters.GetFloat(data, 5);
			device.CurrentTrimPointsUnit = (UnitsCodes) data[9];
			device.CurrentLowerTrimPoint = Converters.GetFloat(data, 10);
			device.CurrentUpperTrimPoint = Converters.GetFloat(data, 14);
			return true;
		}
	}
}
