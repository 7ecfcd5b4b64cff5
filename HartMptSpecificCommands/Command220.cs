/*
 * Sends command 220 through Command202's constructor, with the caller's set point and unit passed
 * unchanged.
 */
using Hart.Universal;
using Hart.Universal.Tables;

namespace Hart.MptSpecific.Commands
{
    public class Command220 : Command202
    {
        public Command220(Device device,float setPoint, UnitCodes unit)
            : base(220, device, setPoint, unit, "SV1 zero calibration")
        {
        }
    }
}
