using Hart.Universal;
using Hart.Universal.Tables;

namespace Hart.MpcSpecific.Mpc3.Commands
{
	/// <summary>
	/// Command 237 Read operational limits
	/// </summary>
	public class Command237 : HartCommand
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="device">Device parameter</param>
		public Command237(Device device) : base(237, device, "Read operational limits")
		{
		}

		/// <summary>
		/// Maximum working pressure unit
		/// </summary>
		public UnitCodes MaxWorkPressureUnit { get; private set; }

		/// <summary>
		/// Maximum working pressure value
		/// </summary>
		public float MaxWorkPressure { get; private set; }

		/// <summary>
		/// Maximum working temperature unit
		/// </summary>
		public UnitCodes MaxWorkTemperatureUnit { get; private set; }

		/// <summary>
		/// Maximum working temperature value
		/// </summary>
		public float MaxWorkTemperature { get; private set; }

		/// <summary>
		/// Minimum working temperature unit
		/// </summary>
		public UnitCodes MinWorkTemperatureUnit { get; private set; }

		/// <summary>
		/// Minimum working temperature value
		/// </summary>
		public float MinWorkTemperature { get; private set; }

		/// <summary>
		/// Sets the specified data
		/// </summary>
		/// <param name="data">The specified byte array</param>
		/// <returns>True if the base had no problem setting the specified data</returns>
		public override bool SetData(byte[] data)
		{
			// Three one-byte units each followed by a four-byte float: 3 × 5 = 15 bytes.
			if (data.Length < 15)
			{
				return false;
			}

			// Layout is unit at 0, value at 1..4; the temperature pairs follow at 5 and 10.
			MaxWorkPressureUnit = (UnitCodes)data[0];
			MaxWorkPressure = GetFloatValue(data, 1);

			MaxWorkTemperatureUnit = (UnitCodes)data[5];
			MaxWorkTemperature = GetFloatValue(data, 6);

			MinWorkTemperatureUnit = (UnitCodes)data[10];
			MinWorkTemperature = GetFloatValue(data, 11);

			return true;
		}
	}
}
