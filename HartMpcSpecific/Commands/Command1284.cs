using System;
using Hart.MpcSpecific.Tables;
using Hart.Universal;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 1284 Read process connection class
	/// </summary>
	public class Command1284 : Hart7ExtendedCommand
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="device">Device parameter</param>
		/// <param name="variableCode">Variable code parameter</param>
		public Command1284(Device device, Enum variableCode) : base(1284, device, "Read process connection") => RequestedVariableCode = variableCode;

		/// <summary>
		/// Requested variable code
		/// </summary>
		public Enum RequestedVariableCode { get; }

		/// <summary>
		/// Variable code
		/// </summary>
		public Enum VariableCode { get; private set; }
		
		/// <summary>
		/// Flange type code
		/// </summary>
		public FlangeTypes FlangeType { get; private set; }

		/// <summary>
		/// Flange material code
		/// </summary>
		public Universal.Tables.MaterialCodes FlangeMaterial { get; set; }

		/// <summary>
		/// Flange gasket material code
		/// </summary>
		public Universal.Tables.MaterialCodes FlangeGasketMaterial { get; set; }

		/// <summary>
		/// Bolt material code
		/// </summary>
		public Universal.Tables.MaterialCodes BoltsMaterial { get; set; }

		/// <summary>
		/// Nut material code
		/// </summary>
		public Universal.Tables.MaterialCodes NutsMaterial { get; set; }

		/// <summary>
		/// Drain/Vent valve material code
		/// </summary>
		public Universal.Tables.MaterialCodes DrainVentMaterial { get; set; }

		/// <summary>
		/// Drain/Vent position code
		/// </summary>
		public DrainVentPositionCodes DrainVentPosition { get; set; }

		/// <summary>
		/// Process connection thread type
		/// </summary>
		public ProcessConnectionThreadTypes ProcessConnectionThread { get; set; }

		/// <summary>
		/// Mounting thread code
		/// </summary>
		public MountingThreadCodes MountingThread { get; set; }

		/// <summary>
		/// Pressure measurement application code
		/// </summary>
		public PressureMeasurementApplicationCodes PressureMeasurementApplication { get; set; }

		/// <summary>
		/// Extended command's on get data method
		/// </summary>
		/// <returns>Returns the requested variable code as a Byte array</returns>
		protected override byte[] OnGetData() => new[] { Convert.ToByte(RequestedVariableCode) };

		/// <summary>
		/// Extended command's on set data method
		/// </summary>
		/// <param name="data">Specified data as a byte array</param>
		/// <returns>True if the specified data length is greater than or equal to 11</returns>
		protected override bool OnSetData(byte[] data)
		{
			// Variable code followed by ten one-byte codes: 11 bytes.
			if (data.Length < 11)
			{
				return false;
			}

			// The returned code is cast to the same enum type as the request, so callers can
			// compare the two directly.
			VariableCode = (Enum)Enum.ToObject(RequestedVariableCode.GetType(), data[0]);
			FlangeType = (FlangeTypes)data[1];
			// Five material codes in a row, at bytes 2 to 6, all using the same material table.
			FlangeMaterial = (Universal.Tables.MaterialCodes)data[2];
			FlangeGasketMaterial = (Universal.Tables.MaterialCodes)data[3];
			BoltsMaterial = (Universal.Tables.MaterialCodes)data[4];
			NutsMaterial = (Universal.Tables.MaterialCodes)data[5];
			DrainVentMaterial = (Universal.Tables.MaterialCodes)data[6];
			// Each remaining byte is cast to its enum without range checks, so unknown codes pass
			// through.
			DrainVentPosition = (DrainVentPositionCodes)data[7];
			ProcessConnectionThread = (ProcessConnectionThreadTypes)data[8];
			MountingThread = (MountingThreadCodes)data[9];
			PressureMeasurementApplication = (PressureMeasurementApplicationCodes)data[10];

			return true;
		}
	}
}
