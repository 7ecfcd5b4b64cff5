/*
 * Wraps HART command 254 for an Mpc5Device; a reply of at least 24 bytes is decoded into two
 * floats taken from offsets 16 and 20, and a shorter reply is rejected.
 */
using CommandTransactionLib;
using ConvertersLib;
using HartUniversalCommandsLib;
using Mpc5CommandsLib;

namespace SilProofTestPlugin
{
	public class Command254 : HartCommandWrapper<Mpc5Device>
	{
		public Command254(Mpc5Device device)
			: base(254, device, "Odczyt ULoop")
		{
		}

		public float ULoop { get; private set; }
		public float PvIret { get; private set; }

		public override bool SetData(byte[] data)
		{
			if (data.Length >= 24)
			{
				ULoop = GetMSP430Float(data, 16);
				PvIret = GetMSP430Float(data, 20);

				return true;
			}

			return false;
		}

		private float GetMSP430Float(byte[] buffer, int index)
		{
			return Converters.MSP430_2_IEE754(SwapBytesInWords(buffer, index), 0);
		}

		private byte[] SwapBytesInWords(byte[] dword, int index)
		{
			if (dword.Length < 4)
			{
				throw new System.ArgumentException();
			}

			// Swaps the bytes within each 16-bit word: bytes b0 b1 b2 b3 at index come out as b1
			// b0 b3 b2 before conversion.
			return new byte[] {dword[index + 1], dword[index], dword[index + 3], dword[index + 2]};
		}
	}
}
