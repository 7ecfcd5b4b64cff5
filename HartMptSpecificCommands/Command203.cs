/*
 * Passes the set point and unit unchanged to Command202's constructor, under command number 203.
 */
using Hart.Universal;
using Hart.Universal.Tables;

namespace Hart.MptSpecific.Commands
{
    public class Command203 : Command202
    {
        public Command203(Device device,float setPoint, UnitCodes unit)
            : base(203, device, setPoint, unit, "Input gain calibration")
        {
        }
    }
}
