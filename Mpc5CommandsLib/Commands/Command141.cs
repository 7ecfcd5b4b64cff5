/*
 * Command 141 writes four bytes: AIFB mode and aifb_Byte1 come from the device, and the filter
 * rate and alarm flags come from the constructor. It then copies the four reply bytes back into
 * the same device fields, in the same order.
 */
namespace Mpc5CommandsLib.Commands
{
	using HartUniversalCommandsLib;
	using MpcCommandsLib;

	public class Command141 : HartCommandWrapper<Mpc5Device>
	{
		private readonly AlarmConfigFlags _alarms;
		private readonly byte _filterUpdateRate;

		/// <summary>
		/// Passes the device's current Filtration as the filter rate, so only the alarm flags
		/// change.
		/// </summary>
		public Command141(Mpc5Device device, AlarmConfigFlags alarms)
			: this(device, alarms, device.Filtration)
		{
		}

		public Command141(Mpc5Device device, AlarmConfigFlags alarms, byte filterUpdateRate)
			: base(141, device, StringRes.Command141Description)
		{
			_alarms = alarms;
			_filterUpdateRate = filterUpdateRate;
		}

		public override byte[] GetData()
		{
			return new[]
			{
				(byte) device.AIFBMode,
				device.aifb_Byte1,
				_filterUpdateRate,
				(byte) _alarms
			};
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
