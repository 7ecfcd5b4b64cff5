/*
 * Sends command 221 through Command202's constructor, with the caller's set point and unit passed
 * unchanged.
 */
using Hart.Universal;
using Hart.Universal.Tables;

namespace Hart.MptSpecific.Commands
{
    public class Command221 : Command202
    {
        public Command221(Device device,float setPoint, UnitCodes unit)
            : base(221, device, setPoint, unit, "SV1 gain calibration")
        {
        }
    }
}
