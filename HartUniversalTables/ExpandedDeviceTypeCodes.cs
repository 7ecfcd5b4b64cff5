/*
 * Maps two expanded device type values, 48250 and 48251, to names under a ushort base type that
 * holds any 16-bit code.
 */
namespace Hart.Universal.Tables
{
    public enum ExpandedDeviceTypeCodes : ushort
    {
        Li_24 = 48250,
        APC_2000ALW = 48251
    }
}
