namespace MpcCommandsLib
{
	using HartUniversalCommandsLib;

	/// <summary>
	/// Writes the alarm configuration: AIFB bytes 0 and 1, filtration, alarm flags. The AIFB bytes
	/// are the ones the last command 141 or 142 reply gave, so read them first.
	/// </summary>
	public class Command141 : HartCommandWrapper<MpcDevice>
	{
		private readonly AlarmConfigFlags alarms;
		private readonly byte filtration;

		public Command141(MpcDevice device, AlarmConfigFlags alarms, byte filtration)
			: base(141, device, StringRes.Command141Description)
		{
			this.alarms = alarms;
			this.filtration = filtration;
		}

		public override byte[] GetData()
		{
			return new[] { device.aifb0, device.aifb1, filtration, (byte) alarms };
		}

		public override bool SetData(byte[] data)
		{
			return Command142.SetAlarmConfiguration(device, data);
		}
	}
}
