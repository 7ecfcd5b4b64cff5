using System;
using Hart.MpcSpecific.Tables;
using Hart.Universal;
using Hart.Universal.Tables;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 1283 Read pressure sensor information class
	/// </summary>
	public class Command1283 : Hart7ExtendedCommand
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="device">Device parameter</param>
		/// <param name="variableCode">Variable code parameter</param>
		public Command1283(Device device, Enum variableCode) : base(1283, device, "Read pressure sensor information") => RequestedVariableCode = variableCode;

		/// <summary>
		/// Requested variable code
		/// </summary>
		public Enum RequestedVariableCode { get; }

		/// <summary>
		/// Variable code
		/// </summary>
		public Enum VariableCode { get; private set; }
		
		/// <summary>
		/// Pressure measurement type code
		/// </summary>
		public PressureMeasurementTypes PressureMeasurementType { get; private set; }

		/// <summary>
		/// Fill fluid code
		/// </summary>
		public FillFluids ModuleFillFluid { get; set; }

		/// <summary>
		/// Diaphragm material code
		/// </summary>
		public Universal.Tables.MaterialCodes DiaphragmMaterial { get; set; }

		/// <summary>
		/// Sensor hardware revision code
		/// </summary>
		public byte SensorHardwareRevision { get; set; }

		/// <summary>
		/// Sensor technology code
		/// </summary>
		public SensorTechnologyCodes SensorTechnology { get; set; }

		/// <summary>
		/// Pressure unit code
		/// </summary>
		public UnitCodes PressureUnit { get; set; }

		/// <summary>
		/// Minimum absolute pressure
		/// </summary>
		public float MinimumAbsolutePressure { get; set; }

		/// <summary>
		/// Maximum static pressure
		/// </summary>
		public float MaximumStaticPressure { get; set; }

		/// <summary>
		/// Extended command's on get data method
		/// </summary>
		/// <returns>Returns the requested variable code as a Byte array</returns>
		protected override byte[] OnGetData() => new[] { Convert.ToByte(RequestedVariableCode) };

		/// <summary>
		/// Extended command's on set data method
		/// </summary>
		/// <param name="data">Specified data as a byte array</param>
		/// <returns>True if the specified data length is greater than or equal to 15</returns>
		protected override bool OnSetData(byte[] data)
		{
			// Seven one-byte codes then two four-byte floats: 7 + 4 + 4 = 15.
			if (data.Length < 15)
			{
				return false;
			}

			// The returned code is cast to the same enum type as the request, so callers can
			// compare the two directly.
			VariableCode = (Enum)Enum.ToObject(RequestedVariableCode.GetType(), data[0]);
			PressureMeasurementType = (PressureMeasurementTypes)data[1];
			ModuleFillFluid = (FillFluids)data[2];
			DiaphragmMaterial = (Universal.Tables.MaterialCodes)data[3];
			SensorHardwareRevision = data[4];
			SensorTechnology = (SensorTechnologyCodes)data[5];
			// The unit at byte 6 applies to both floats that follow.
			PressureUnit = (UnitCodes)data[6];
			// Floats start at byte 7 and byte 11, the second ending at byte 14.
			MinimumAbsolutePressure = GetFloatValue(data, 7);
			MaximumStaticPressure = GetFloatValue(data, 11);

			return true;
		}
	}
}
