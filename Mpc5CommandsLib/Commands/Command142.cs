/*
 * Command 142 supplies no request data here and decodes a four-byte reply into the same device
 * fields, in the same order, that Command141 writes.
 */
namespace Mpc5CommandsLib.Commands
{
	using HartUniversalCommandsLib;
	using MpcCommandsLib;

	public class Command142 : HartCommandWrapper<Mpc5Device>
	{
		public Command142(Mpc5Device device)
			: base(142, device, StringRes.Command142Description)
		{
		}

		public override bool SetData(byte[] data)
		{
			if (data.Length < 4) return false;
			device.AIFBMode = (AIFBModeFlags) data[0];
			device.aifb_Byte1 = data[1];
			device.Filtration = data[2];
			device.AlarmConfiguration = (AlarmConfigFlags) data[3];
			return true;
		}
	}
}
