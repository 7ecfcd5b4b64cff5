using System;
using Hart.Universal;
using Hart.Universal.Tables;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 1282 Read supported status mask class
	/// </summary>
	public class Command1282 : Hart7ExtendedCommand
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="device">Device parameter</param>
		/// <param name="variableCode">Variable code parameter</param>
		public Command1282(Device device, Enum variableCode) : base(1282, device, "Read supported status mask") => RequestedVariableCode = variableCode;

		/// <summary>
		/// Requested variable code
		/// </summary>
		public Enum RequestedVariableCode { get; }

		/// <summary>
		/// Variable code
		/// </summary>
		public Enum VariableCode { get; private set; }
		
		/// <summary>
		/// Supported device variable family status bit mask
		/// </summary>
		public DeviceVariableStatus SupportedDeviceVariableFamilyStatusBitMask { get; private set; }

		/// <summary>
		/// Supported pressure status0 bit mask
		/// </summary>
		public PressureStatus0 SupportedPressureStatus0BitMask { get; private set; }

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
			// Variable code followed by two mask bytes: one byte each.
			if (data.Length < 3)
			{
				return false;
			}

			// The returned code is cast to the same enum type as the request, so callers can
			// compare the two directly.
			VariableCode = (Enum)Enum.ToObject(RequestedVariableCode.GetType(), data[0]);
			// These are bit masks of supported flags, not current status values, though they share
			// the status enum types.
			SupportedDeviceVariableFamilyStatusBitMask = (DeviceVariableStatus)data[1];
			SupportedPressureStatus0BitMask = (PressureStatus0)data[2];

			return true;
		}
	}
}
