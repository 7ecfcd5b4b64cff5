/*
 * Represents a command status byte with bit 7 set as a set of communication fault flags. Any flag
 * left after bit 7 is dropped makes it an error, and it never reports a warning.
 */
using System;
using ConvertersLib;

namespace HartFrameLib
{
	[Flags]
	public enum CommunicationsErrorSummaryFlags : byte
	{
		[System.ComponentModel.Description("Vertical parity error")]
		VerticalParityError = 0x40,

		[System.ComponentModel.Description("Overrun error")]
		OverrunError = 0x20,

		[System.ComponentModel.Description("Framing error")]
		FramingError = 0x10,

		[System.ComponentModel.Description("Longitudal parity error")]
		LongitudalParityError = 0x08,

		[System.ComponentModel.Description("Unknown (reserved)")]
		Reserved = 0x04,

		[System.ComponentModel.Description("Buffer overflow error")]
		BufferOverflow = 0x02,

		[System.ComponentModel.Description("Undefined")]
		None = 0x00
	}

	public class CommunicationsError : CommandStatus
	{
		private CommunicationsErrorSummaryFlags value;
		public CommunicationsErrorSummaryFlags Value
		{
			get { return value; }
		}

		public CommunicationsError(byte value)
		{
			// Bit 7 only marks the byte as a communications error, so it is masked off. For
			// example, 0xC0 keeps 0x40 (VerticalParityError), and 0x81 keeps 0x01, which has no
			// named member but still counts as an error.
			this.value = (CommunicationsErrorSummaryFlags)(value & 0x7F);
		}

		public override string ToString()
		{
			return ConvertersLib.Enum.GetFlagsNames(typeof(CommunicationsErrorSummaryFlags), value, Resources.Resource.ResourceManager);
		}

		public override bool IsError
		{
			get { return value != CommunicationsErrorSummaryFlags.None; }
		}

		public override bool IsWarning
		{
			get { return false; }
		}
	}
}
