/*
 * Mpc5 forms of commands 141 and 142. They take and return the Mpc5 alarm and AIFB mode enums in
 * place of raw bytes. Enums are cast to byte going into the base constructor and cast back from
 * the base properties on read.
 */
using Hart.MpcSpecific.Commands;
using Hart.Universal;
using AIFBModeFlags = Mpc5CommandsLib.AIFBModeFlags;
using AlarmConfigFlags = MpcCommandsLib.AlarmConfigFlags;

namespace Hart.MpcSpecific.Mpc5.Commands
{
    public class Command141 : Hart.MpcSpecific.Commands.Command141
    {
        public Command141(Hart.Universal.Device device, AlarmConfigFlags alarms, byte filtration, AIFBModeFlags aifb0, byte aifb1)
            : base(device, (byte)alarms, filtration, (byte)aifb0, aifb1)
        {
        }
        /// <summary>
        /// Hides the base member with new, so code that holds the base type still gets the base
        /// property's type.
        /// </summary>
        public new AIFBModeFlags Aifb0 => (AIFBModeFlags) base.Aifb0;

        public new AlarmConfigFlags Alarms => (AlarmConfigFlags)base.Alarms;
        
    }

    public class Command142 : Hart.MpcSpecific.Commands.Command142
    {

        public Command142(Hart.Universal.Device device)
            : base(device)
        {
        }
        public new AlarmConfigFlags Alarms => (AlarmConfigFlags)base.Alarms;

        public new AIFBModeFlags Aifb0 => (AIFBModeFlags)base.Aifb0;
    }
}
