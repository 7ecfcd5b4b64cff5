/*
 * Sends command 222 through Command202's constructor, with the caller's set point and unit passed
 * unchanged.
 */
using Hart.Universal;
using Hart.Universal.Tables;

namespace Hart.MptSpecific.Commands
{
    public class Command222 : Command202
    {
        public Command222(Device device,float setPoint, UnitCodes unit)
            : base(222, device, setPoint, unit, "SV2 zero calibration")
        {
        }
    }
}
