using Hart.MpcSpecific.Commands;
using Hart.MpcSpecific.Mpc3.Tables;
using Hart.Universal;

namespace Hart.MpcSpecific.Mpc3.Commands
{
	/// <summary>
	/// Command 142 Read alarm configuration
	/// </summary>
	public class Command142 : Hart.MpcSpecific.Commands.Command142
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="device">Device object</param>
		public Command142(Device device) : base(device)
		{
		}

		/// <summary>
		/// Indicates the set alarm type
		/// </summary>
		public new AlarmConfigFlags Alarms => (AlarmConfigFlags)base.Alarms;
	}
}
