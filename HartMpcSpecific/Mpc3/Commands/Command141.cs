using Hart.MpcSpecific.Commands;
using Hart.MpcSpecific.Mpc3.Tables;
using Hart.Universal;

namespace Hart.MpcSpecific.Mpc3.Commands
{
	/// <summary>
	/// Command 141 Write alarm configuration
	/// </summary>
	public class Command141 : Hart.MpcSpecific.Commands.Command141
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="device">Device object</param>
		/// <param name="alarms">'Alarm' flag</param>
		/// <param name="filtration">'Filtration' value</param>
		/// <param name="aifb0">'AIFB0' value</param>
		/// <param name="aifb1">'AIFB1' value</param>
		public Command141(Device device, AlarmConfigFlags alarms, byte filtration, byte aifb0, byte aifb1)
			: base(device, (byte)alarms, filtration, aifb0, aifb1)
		{
		}

		/// <summary>
		/// Indicates the set alarm type
		/// </summary>
		public new AlarmConfigFlags Alarms => (AlarmConfigFlags)base.Alarms;
	}
}
