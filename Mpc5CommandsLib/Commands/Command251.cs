/*
 * Command 251 reads two MSP430-format floats from the reply, at offsets 0 and 4, into Avdd and
 * AvccDvcc.
 */
namespace Mpc5CommandsLib.Commands
{
	using System;
	using ConvertersLib;
	using HartUniversalCommandsLib;

	public class Command251 : HartCommandWrapper<Mpc5Device>
	{
		public Command251(Mpc5Device device)
			: base(251, device, "Odczyt napięć AVCC/DVCC")
		{
		}

		public float Avdd { get; private set; }

		public float AvccDvcc { get; private set; }

		public override bool SetData(byte[] data)
		{
			if (data.Length < 24) return false;
			Avdd = GetMSP430Float(data, 0);
			AvccDvcc = GetMSP430Float(data, 4);
			return true;
		}

		private float GetMSP430Float(byte[] buffer, int index)
		{
			return Converters.MSP430_2_IEE754(SwapBytesInWords(buffer, index), 0);
		}

		/// <summary>
		/// Swaps the two bytes within each 16-bit half of the four bytes at index before the MSP430
		/// conversion; for example b0 b1 b2 b3 becomes b1 b0 b3 b2.
		/// </summary>
		private byte[] SwapBytesInWords(byte[] dword, int index)
		{
			if (dword.Length < 4)
				throw new ArgumentException();
			return new[] {dword[index + 1], dword[index], dword[index + 3], dword[index + 2]};
		}
	}
}
