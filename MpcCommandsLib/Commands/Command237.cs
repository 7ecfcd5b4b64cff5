namespace MpcCommandsLib
{
	using ConvertersLib;
	using HartUniversalCommandsLib;

	/// <summary>
	/// Reads the working limits, each a unit byte and a float. MPC5 sends four records (maximum
	/// and minimum pressure, minimum and maximum temperature, 20 bytes); older MPC sends three
	/// (maximum pressure, maximum and minimum temperature, 15 bytes).
	/// </summary>
	public class Command237 : HartCommandWrapper<MpcDevice>
	{
		public Command237(MpcDevice device)
			: base(237, device, StringRes.Command237Description)
		{
		}

		public override bool SetData(byte[] data)
		{
			if (data.Length >= 20)
			{
				device.MaxWorkPressureUnit = (UnitsCodes) data[0];
				device.MaxWorkPressure = Converters.GetFloat(data, 1);
				device.MinWorkPressureUnit = (UnitsCodes) data[5];
				device.MinWorkPressure = Converters.GetFloat(data, 6);
				device.MinWorkTemperatureUnit = (UnitsCodes) data[10];
				device.MinWorkTemperature = Converters.GetFloat(data, 11);
				device.MaxWorkTemperatureUnit = (UnitsCodes) data[15];
				device.MaxWorkTemperature = Converters.GetFloat(data, 16);
				return true;
			}
			if (data.Length >= 15)
			{
				device.MaxWorkPressureUnit = (UnitsCodes) data[0];
				device.MaxWorkPressure = Converters.GetFloat(data, 1);
				device.MaxWorkTemperatureUnit = (UnitsCodes) data[5];
				device.MaxWorkTemperature = Converters.GetFloat(data, 6);
				device.MinWorkTemperatureUnit = (UnitsCodes) data[10];
				device.MinWorkTemperature = Converters.GetFloat(data, 11);
				return true;
			}
			return false;
		}
	}
}
