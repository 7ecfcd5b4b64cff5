using Hart.Universal;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 142: read the alarm configuration; the reply has the layout of command 141.
	/// </summary>
	public class Command142 : HartCommand
	{
		public Command142(Device device) : base(142, device, "Read alarm configuration")
		{
		}

		public byte Alarms { get; private set; }

		public byte Filtration { get; private set; }

		public byte Aifb0 { get; private set; }

		public byte Aifb1 { get; private set; }

		public override bool SetData(byte[] data)
		{
			if (data.Length < 4)
			{
				return false;
			}

			Aifb0 = data[0];
			Aifb1 = data[1];
			Filtration = data[2];
			Alarms = data[3];

			return true;
		}
	}
}
