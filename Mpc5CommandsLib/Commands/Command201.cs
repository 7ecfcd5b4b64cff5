/*
 * Command 201 sends a fixed six-byte payload whose last byte is the subcommand given to the
 * constructor.
 */
namespace Mpc5CommandsLib.Commands
{
	using HartUniversalCommandsLib;

	public class Command201 : HartCommandWrapper<Mpc5Device>
	{
		private readonly byte _subcmd;

		public Command201(Mpc5Device device, byte subcmd)
			: base(201, device, "Command201")
		{
			_subcmd = subcmd;
		}

		public override byte[] GetData()
		{
			return new byte[]{0, 0xff, 0, 0xff, 0, _subcmd};
		}

	}
}
