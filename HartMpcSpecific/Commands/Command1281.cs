using System;
using Hart.Universal;
using Hart.Universal.Tables;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 1281 Read capabilities class
	/// </summary>
	public class Command1281 : Hart7ExtendedCommand
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="device">Device parameter</param>
		/// <param name="variableCode">Variable code parameter</param>
		public Command1281(Device device, Enum variableCode) : base(1281, device, "Read capabilities") => RequestedVariableCode = variableCode;

		/// <summary>
		/// Requested variable code
		/// </summary>
		public Enum RequestedVariableCode { get; }

		/// <summary>
		/// Variable code
		/// </summary>
		public Enum VariableCode { get; private set; }

		/// <summary>
		/// Family definition revision
		/// </summary>
		public byte FamilyDefinitionRevision { get; private set; }

		/// <summary>
		/// Capabilities 0 code
		/// </summary>
		public PressureFamilyCapabilities0 Capabilities0 { get; private set; }

		/// <summary>
		/// Capabilities 1 code
		/// </summary>
		public PressureFamilyCapabilities1 Capabilities1 { get; private set; }

		/// <summary>
		/// Extended command's on get data method
		/// </summary>
		/// <returns>Returns the requested variable code as a Byte array</returns>
		protected override byte[] OnGetData() => new[] { Convert.ToByte(RequestedVariableCode) };

		/// <summary>
		/// Extended command's on set data method
		/// </summary>
		/// <param name="data">Specified data as a byte array</param>
		/// <returns>True if the specified data length is greater than or equal to 4</returns>
		protected override bool OnSetData(byte[] data)
		{
			// Variable code, family revision and two capability bytes: one byte each.
			if (data.Length < 4)
			{
				return false;
			}

			// The returned code is cast to the same enum type as the request, so callers can
			// compare the two directly.
			VariableCode = (Enum)Enum.ToObject(RequestedVariableCode.GetType(), data[0]);
			FamilyDefinitionRevision = data[1];
			// Both capability bytes are cast without validation, so undefined bits are kept.
			Capabilities0 = (PressureFamilyCapabilities0)data[2];
			Capabilities1 = (PressureFamilyCapabilities1)data[3];

			return true;
		}
	}
}
