/*
 * Stores four configuration bytes from the constructor and serializes them for the request. When a
 * reply of at least four bytes arrives, it replaces them with the values the device sent back.
 */
using Hart.Universal;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 141: write the alarm configuration; data is AIFB0, AIFB1, filtration, alarms,
	/// echoed in the reply.
	/// </summary>
	public class Command141 : HartCommand
	{
		public Command141(Device device, byte alarms, byte filtration, byte aifb0, byte aifb1) : base(141, device, "Write alarm configuration")
		{
			Alarms = alarms;
			Filtration = filtration;
			Aifb0 = aifb0;
			Aifb1 = aifb1;
		}

		public byte Alarms { get; private set; }

		public byte Filtration { get; private set; }

		public byte Aifb0 { get; private set; }

		public byte Aifb1 { get; private set; }

		/// <summary>
		/// The constructor takes alarms first, but the bytes go out in the reverse order.
		/// </summary>
		public override byte[] GetData() => new[] { Aifb0, Aifb1, Filtration, Alarms };

		public override bool SetData(byte[] data)
		{
			// A shorter reply fails and keeps the values that were sent.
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
