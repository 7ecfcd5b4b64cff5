using System;
using Hart.Universal;
using Hart.Universal.Tables;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 1280 read pressure status class
	/// </summary>
	public class Command1280 : Hart7ExtendedCommand
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="device">Device parameter</param>
		/// <param name="variableCode">Variable code parameter</param>
		public Command1280(Device device, Enum variableCode) : base(1280, device, "Read pressure status") => RequestedVariableCode = variableCode;

		/// <summary>
		/// Requested variable code
		/// </summary>
		public Enum RequestedVariableCode { get; }

		/// <summary>
		/// Variable code
		/// </summary>
		public Enum VariableCode { get; private set; }

		/// <summary>
		/// Variable status code
		/// </summary>
		public DeviceVariableStatus VariableStatus { get; private set; }

		/// <summary>
		/// Pressure status code
		/// </summary>
		public PressureStatus0 PressureStatus { get; private set; }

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
			// Variable code, variable status and pressure status: one byte each.
			if (data.Length < 3)
			{
				return false;
			}

			// The returned code is cast to the same enum type as the request, so callers can
			// compare the two directly.
			VariableCode = (Enum)Enum.ToObject(RequestedVariableCode.GetType(), data[0]);
			VariableStatus = (DeviceVariableStatus)data[1];
			// The raw byte is cast without validation; unknown bits stay in the value.
			PressureStatus = (PressureStatus0)data[2];

			return true;
		}
	}
}
