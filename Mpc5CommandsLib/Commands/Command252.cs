/*
 * Command 252 sends a 16-bit value as two bytes in the reverse of BitConverter's machine order,
 * and it accepts only a reply of exactly two bytes.
 */
using System;
using HartUniversalCommandsLib;
using ConvertersLib;

namespace Mpc5CommandsLib.Commands
{
	public class Command252 : HartCommandWrapper<Mpc5Device>
	{
		private readonly ushort _value;

		public Command252(Mpc5Device device, ushort value)
			: base(252, device, "Wpis do DACa")
		{
			_value = value;
		}

		public override byte[] GetData()
		{
			return Converters.SwapBytes(BitConverter.GetBytes(_value));
		}

		public override bool SetData(byte[] data)
		{
			return data.Length == 2;
		}
	}
}
