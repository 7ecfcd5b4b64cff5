/*
 * Wraps a HART universal device so its write-protect code can be read and updated, and builds the
 * payloads for HART commands 246 and 247 from four-byte customer security codes. Command 246 sends
 * an old and a new code. Command 247 sends a code plus a protect byte, and its response writes the
 * returned protect byte back into the wrapped device through the wrapper's internal setter.
 */
using System;
using System.Collections.Generic;
using System.Text;

using CommandTransactionLib;
using HartUniversalCommandsLib;

namespace WriteProtectCommandsLib
{
	public class BrasatraDevice : HartUniversalDeviceWrapper, IDevice
	{
		private HartUniversalDevice universalDevice;
		public BrasatraDevice(HartUniversalDevice device) : base(device)
		{
			var s = device.ManufacturerIdentificationCode;
			this.universalDevice = device;
		}

		public static implicit operator HartUniversalDevice(BrasatraDevice li24)
		{
			return li24.universalDevice;
		}

		public static explicit operator BrasatraDevice(HartUniversalDevice universal)
		{
			return new BrasatraDevice(universal);
		}

		public byte WriteProtectCode
		{
			get
			{
				return universalDevice.WriteProtectCode;
			}
			internal set
			{
				// The property is found by its string name, so renaming WriteProtectCode on the
				// universal device breaks this only at runtime.
				SetProperty(universalDevice, "WriteProtectCode", value);
			}
		}

		/// <summary>
		/// Set property.
		/// </summary>
		/// <param name="instance">Object instance.</param>
		/// <param name="variableName">Name of a property.</param>
		/// <param name="value">Value of a variable to set.</param>
		private static void SetProperty(object instance, string variableName, object value)
		{
			instance.GetType().GetProperty(variableName).SetValue(instance, value, null);
		}

	}

	public class Command246 : HartCommand
	{
		CustomerSecurityCode oldCode;
		CustomerSecurityCode newCode;

		public Command246(BrasatraDevice device, CustomerSecurityCode oldCode, CustomerSecurityCode newCode)
			: base(246, device, StringRes.Command246Description)
		{
			this.oldCode = oldCode;
			this.newCode = newCode;
		}

		public override byte[] GetData()
		{
			// Bytes 0–3 hold the old code and bytes 4–7 the new code.
			byte[] tmp = new byte[8];
			this.oldCode.Code.CopyTo(tmp, 0);
			this.newCode.Code.CopyTo(tmp, 4);
			return tmp;
		}
	}

	public class Command247 : HartCommand
	{
		CustomerSecurityCode securityCode;
		BrasatraDevice device;
		byte protectCode;

		public Command247(BrasatraDevice device, CustomerSecurityCode securityCode, byte protectCode)
			: base(247, device, StringRes.Command247Description)
		{
			this.device = device;
			this.securityCode = securityCode;
			this.protectCode = protectCode;
		}

		public override byte[] GetData()
		{
			// Bytes 0–3 hold the security code and byte 4 the requested protect code.
			byte[] tmp = new byte[5];
			this.securityCode.Code.CopyTo(tmp, 0);
			tmp[4] = protectCode;
			return tmp;
		}

		public override bool SetData(byte[] data)
		{
			// A response shorter than five bytes is rejected and the device's code is left
			// unchanged.
			if (data.Length >= 5)
			{
				device.WriteProtectCode = data[4];
				return true;
			}
			return false;
		}
	}

	public class CustomerSecurityCode
	{
		byte[] code = new byte[4];

		public CustomerSecurityCode(string text)
		{
			// Hyphens are stripped and the rest is parsed as hex, so "12-34-56-78" becomes
			// 0x12345678. On a little-endian machine the reversal stores 12,34,56,78, which
			// ToString turns back into the same text.
			byte[] tmp = BitConverter.GetBytes(uint.Parse(text.Replace("-", ""),
				System.Globalization.NumberStyles.HexNumber));
			this.code[0] = tmp[3];
			this.code[1] = tmp[2];
			this.code[2] = tmp[1];
			this.code[3] = tmp[0];
		}

		public CustomerSecurityCode(byte[] buffer, int index)
		{
			// At least four bytes must remain from index onward.
			if (buffer.Length - index < 4)
			{
				throw new ArgumentException(StringRes.TooFewBytes);
			}
			Array.Copy(buffer, index, code, 0, 4);
		}

		public override string ToString()
		{
			return BitConverter.ToString(this.code);
		}

		/// <summary>
		/// Returns the internal array itself, so writes through it change this code.
		/// </summary>
		public byte[] Code
		{
			get
			{
				return code;
			}
		}

	}
}
