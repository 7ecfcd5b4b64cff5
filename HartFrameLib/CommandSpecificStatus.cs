/*
 * Interprets a command status byte whose top bit is clear. The constructor stores the byte and a
 * text for it, the error and warning properties classify the byte by fixed numeric ranges, and
 * ToString returns the stored text, which AddDescription can replace. A code that falls in neither
 * the error ranges nor the warning ranges, such as 0, counts as neither an error nor a warning.
 */
using System;

namespace HartFrameLib
{
	public class CommandSpecificStatus : CommandStatus
	{
		public CommandSpecificStatus(byte value)
		{
			// Bit 7 marks a communications error, which CommandStatus.Create sends to
			// CommunicationsError instead, so a byte with that bit set that reaches this
			// constructor is not classified.
			if ((value & 0x80) != 0)
			{
				_value = 0;
				_description = "Internal error";
			}
			else
			{
				_value = value;
				_description = GetDescription(value);
			}
		}

		private static string GetDescription(byte value)
		{
			switch (value)
			{
				case (0):
					return "OK";
				case (0x02):
					return Resources.Resource.Status2Description;
				case (0x03):
					return Resources.Resource.Status3Description;
				case (0x04):
					return Resources.Resource.Status4Description;
				case (0x05):
					return Resources.Resource.Status5Description;
				case (0x06):
					return Resources.Resource.Status6Description;
				case (0x07):
					return Resources.Resource.Status7Description;
				case (0x08):
					return Resources.Resource.Status8Description;
				case (0x10):
					return Resources.Resource.Status16Description;
				case (0x20):
					return Resources.Resource.Status32Description;
				case (0x40):
					return Resources.Resource.Status64Description;
				// Codes without their own text get the UndefinedError text plus the number; for
				// example, 0x09 gives that text followed by " (9)".
				default:
					return String.Format(Resources.Resource.UndefinedError + " ({0})", value);
			}
		}

		private readonly byte _value;
		public byte Value
		{
			get { return _value; }
		}

		public override bool IsWarning
		{
			get
			{
				return ((_value >= 0x18) && (_value <= 0x1b)) ||
						((_value >= 0x60) && (_value <= 0x6f)) ||
						(_value == 8) ||
						(_value == 14) ||
						(_value == 30) ||
						(_value == 31) ||
						((_value >= 0x70) && (_value <= 0x7f));
			}
		}

		public override bool IsError
		{
			get
			{
				return ((_value >= 0x01) && (_value <= 0x07)) ||
						((_value >= 0x10) && (_value <= 0x17)) ||
						((_value >= 0x20) && (_value <= 0x40)) ||
						((_value >= 0x09) && (_value <= 13)) ||
						(_value == 15) ||
						(_value == 28) ||
						(_value == 29) ||
						((_value >= 0x41) && (_value <= 0x5f));
			}
		}

		public bool NoError
		{
			get { return !IsError; }
		}

		private string _description;
		
		public override string ToString()
		{
			return _description;
		}

		/// <summary>
		/// The text is replaced only when value equals the stored code, so a caller can offer texts
		/// for many codes and only the matching one takes effect.
		/// </summary>
		public void AddDescription(byte value, string description)
        {
			if (value == _value)
			{
				_description = description;
			}
        }

    }
}
