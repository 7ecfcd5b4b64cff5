/*
 * Reads the sixth four-byte float of the reply, at offset 20, into the device's avdd field.
 */
namespace Mpc5CommandsLib.Commands
{
	using System;
	using ConvertersLib;
	using HartUniversalCommandsLib;

	public class Command254 : HartCommandWrapper<Mpc5Device>
	{
		/// <summary>
		/// Uses command number 253 for SIL, revision 3 or revision 1.9 devices, and 254 otherwise;
		/// the cast selects the IHartUniversalDevice overload of IsMpc5Sil, which tests the HART
		/// revision numbers.
		/// </summary>
		public Command254(Mpc5Device device)
			: base(((IHartUniversalDevice)device).IsMpc5Sil() || device.IsMpc5Rev3() || device.IsMpc5Rev19() ? (byte)253 : (byte)254, device, StringRes.Command254Description)
		{
		}

		public override bool SetData(byte[] data)
		{
			// All 24 bytes are required because the float read here ends at byte 23.
			if (data.Length < 4 + 4 + 4 + 4 + 4 + 4) return false;
			device.avdd = GetMSP430Float(data, 4 + 4 + 4 + 4 + 4);
			return true;
		}

		private float GetMSP430Float(byte[] buffer, int index)
		{
			return Converters.MSP430_2_IEE754(SwapBytesInWords(buffer, index), 0);
		}

		private byte[] SwapBytesInWords(byte[] dword, int index)
		{
			if (dword.Length < 4)
				throw new ArgumentException("dword length");
			return new[] {dword[index + 1], dword[index], dword[index + 3], dword[index + 2]};
		}
	}

}
