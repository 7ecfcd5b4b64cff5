/*
 * Names the physical signaling codes 0 to 4 and 6; value 5 has no member and stays an unnamed
 * number if cast to this type.
 */
namespace Hart.Universal.Tables
{
    public enum PhysicalSignalingCodes
    {
        Bell_202_Current = 0,
        Bell_202_Voltage = 1,
        RS_485 = 2,
        RS_232 = 3,
        Wireless = 4,
        Special = 6
    }
}
