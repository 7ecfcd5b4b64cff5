using Hart.Universal;

namespace Hart.MpcSpecific.Mpc3.Commands
{
	/// <summary>
	/// Command 254 Read BUFCx
	/// </summary>
	public class Command254 : HartCommand
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="device">Device parameter</param>
		public Command254(Device device) : base(254, device, "Read BUFCx")
		{
		}

		/// <summary>
		/// Capsule temperature in °C (709)
		/// </summary>
		public float Bufc0 { get; private set; }

		/// <summary>
		/// Static pressure in Pa (71)
		/// </summary>
		public float Bufc2 { get; private set; }

		/// <summary>
		/// Differential pressure in Pa (70)
		/// </summary>
		public float Bufc3 { get; private set; }

		/// <summary>
		/// PV in mA
		/// </summary>
		public float PV { get; private set; }

		/// <summary>
		/// Sets the specified data
		/// </summary>
		/// <param name="data">The specified byte array</param>
		/// <returns>True if the base had no problem setting the specified data</returns>
		public override bool SetData(byte[] data)
		{
			// Only offsets 0, 8, 12 and 16 are read, so the last float ends at byte 19; the check
			// still requires 24 bytes.
			if (data.Length >= 24)
			{
				// Floats here use the MSP430 helper, not GetFloatValue as the other commands do.
				Bufc0 = data.GetMsp430Float(0);
				Bufc2 = data.GetMsp430Float(8);
				Bufc3 = data.GetMsp430Float(12);
				PV = data.GetMsp430Float(16);

				return true;
			}

			return false;
		}
	}
}
