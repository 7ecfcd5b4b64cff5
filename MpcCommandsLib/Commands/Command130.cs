/*
 * Builds the 6-byte trim request (channel, unit code, float at bytes 2 to 5) and accepts any reply
 * of at least 6 bytes; command 131 reuses all of it.
 */
namespace MpcCommandsLib
{
	using ConvertersLib;
	using HartUniversalCommandsLib;

	/// <summary>
	/// Trims the upper point of a channel to the value applied now: channel, unit and value, 6
	/// bytes; the reply echoes them.
	/// </summary>
	[CommandSpecificStatus(11, "Command130Status11Description", typeof(StringRes))]
	[CommandSpecificStatus(12, "Command130Status12Description", typeof(StringRes))]
	[CommandSpecificStatus(14, "Command130Status14Description", typeof(StringRes))]
	public class Command130 : HartCommandWrapper<MpcDevice>
	{
		private readonly byte chan;
		private readonly UnitsCodes unit;
		private readonly float trimPoint;

		public Command130(MpcDevice device, byte chan, UnitsCodes unit, float upperTrimPoint)
			: this(130, device, chan, unit, upperTrimPoint, StringRes.Command130Description)
		{
		}

		/// <summary>
		/// Lets a subclass send the same layout under another command number and description, as
		/// command 131 does.
		/// </summary>
		protected Command130(byte cmdNo, MpcDevice device, byte chan, UnitsCodes unit, float trimPoint, string description)
			: base(cmdNo, device, description)
		{
			this.chan = chan;
			this.unit = unit;
			this.trimPoint = trimPoint;
		}

		public override byte[] GetData()
		{
			var buf = new byte[6];
			buf[0] = chan;
			buf[1] = (byte) unit;
			Converters.SetFloat(trimPoint, buf, 2);
			return buf;
		}

		public override bool SetData(byte[] data)
		{
			// Only the length is checked: a 4-byte reply fails, a reply of 6 or more bytes
			// succeeds, and nothing from the echo is written to the device.
			return data.Length >= 6;
		}
	}
}
