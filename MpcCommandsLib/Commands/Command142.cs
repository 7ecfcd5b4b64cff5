/*
 * Stores the four-byte alarm configuration reply on the device; command 141 parses its echo
 * through SetAlarmConfiguration too, so aifb0 and aifb1 stay current for the next write.
 */
namespace MpcCommandsLib
{
	using HartUniversalCommandsLib;

	/// <summary>
	/// Reads the alarm configuration in the command 141 layout.
	/// </summary>
	public class Command142 : HartCommandWrapper<MpcDevice>
	{
		public Command142(MpcDevice device)
			: base(142, device, StringRes.Command142Description)
		{
		}

		public override bool SetData(byte[] data)
		{
			return SetAlarmConfiguration(device, data);
		}

		internal static bool SetAlarmConfiguration(MpcDevice device, byte[] data)
		{
			// A short reply leaves every field unchanged.
			if (data.Length < 4) return false;
			device.aifb0 = data[0];
			device.aifb1 = data[1];
			device.Filtration = data[2];
			device.AlarmConfiguration = (AlarmConfigFlags) data[3];
			return true;
		}
	}
}
