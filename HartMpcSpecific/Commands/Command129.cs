using Hart.Universal;
using Hart.Universal.Tables;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 129 class read last trim points
	/// </summary>
	public class Command129 : HartCommand
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="device">Device parameter</param>
		public Command129(Device device) : base(129, device, "Read Last trim points")
		{
		}

		/// <summary>
		/// Sensor trim points unit code
		/// </summary>
		public UnitCodes SensorTrimPointsUnit { get; private set; }

		/// <summary>
		/// Sensor lower trim point
		/// </summary>
		public float SensorLowerTrimPoint { get; private set; }

		/// <summary>
		/// Sensor upper trim point
		/// </summary>
		public float SensorUpperTrimPoint { get; private set; }

		/// <summary>
		/// Current trim points unit code
		/// </summary>
		public UnitCodes CurrentTrimPointsUnit { get; private set; }

		/// <summary>
		/// Current lower trim point
		/// </summary>
		public float CurrentLowerTrimPoint { get; private set; }

		/// <summary>
		/// Current upper trim point
		/// </summary>
		public float CurrentUpperTrimPoint { get; private set; }

		/// <summary>
		/// Sets the specified data
		/// </summary>
		/// <param name="data">The specified byte array</param>
		/// <returns>True if the base had no problem setting the specified data</returns>
		public override bool SetData(byte[] data)
		{
			// Two groups, each a unit byte and two four-byte floats: 2 × 9 = 18 bytes.
			if (data.Length >= 18)
			{
				// The sensor group occupies bytes 0 to 8 and the current group 9 to 17; each unit
				// applies to the two floats after it.
				SensorTrimPointsUnit = (UnitCodes) data[0];
				SensorLowerTrimPoint = GetFloatValue(data, 1);
				SensorUpperTrimPoint = GetFloatValue(data, 5);
				CurrentTrimPointsUnit = (UnitCodes) data[9];
				CurrentLowerTrimPoint = GetFloatValue(data, 10);
				CurrentUpperTrimPoint = GetFloatValue(data, 14);

				return true;
			}

			return false;
		}
	}
}
