/*
 * Sends command 223 through Command202's constructor, with the caller's set point and unit passed
 * unchanged.
 */
using Hart.Universal;
using Hart.Universal.Tables;

namespace Hart.MptSpecific.Commands
{
    public class Command223 : Command202
    {
        public Command223(Device device,float setPoint, UnitCodes unit)
            : base(223, device, setPoint, unit, "SV2 gain calibration")
        {
        }
    }
}
