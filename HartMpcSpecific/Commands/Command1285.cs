using System;
using Hart.Universal;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 1285 Read associated device variables class
	/// </summary>
	public class Command1285 : Hart7ExtendedCommand
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="device">Device parameter</param>
		/// <param name="variableCode">Variable code parameter</param>
		public Command1285(Device device, Enum variableCode) : base(1285, device, "Read associated device variables") => RequestedVariableCode = variableCode;

		/// <summary>
		/// Requested variable code
		/// </summary>
		public Enum RequestedVariableCode { get; }

		/// <summary>
		/// Variable code
		/// </summary>
		public Enum VariableCode { get; private set; }

		/// <summary>
		/// Associated cell temperaturer measurement
		/// </summary>
		public byte AssociatedCellTemperatureMeasurement { get; private set; }

		/// <summary>
		/// Associated static pressure measurement
		/// </summary>
		public byte AssociatedStaticPressureMeasurement { get; set; }

		/// <summary>
		/// Extended command's on get data method
		/// </summary>
		/// <returns>Returns the requested variable code as a Byte array</returns>
		protected override byte[] OnGetData() => new[] { Convert.ToByte(RequestedVariableCode) };

		/// <summary>
		/// Extended command's on set data method
		/// </summary>
		/// <param name="data">Specified data as a byte array</param>
		/// <returns>True if the specified data length is greater than or equal to 3</returns>
		protected override bool OnSetData(byte[] data)
		{
			// Variable code followed by two associated variable numbers: one byte each.
			if (data.Length < 3)
			{
				return false;
			}

			// The returned code is cast to the same enum type as the request, so callers can
			// compare the two directly.
			VariableCode = (Enum)Enum.ToObject(RequestedVariableCode.GetType(), data[0]);
			// Kept as raw bytes rather than enums, since they name other device variables.
			AssociatedCellTemperatureMeasurement = data[1];
			AssociatedStaticPressureMeasurement = data[2];

			return true;
		}
	}
}
