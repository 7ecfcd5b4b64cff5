/*
 * Lists trim point support as 0 to 3, where 3, both points, equals 1 | 2 by value even though the
 * enum has no Flags attribute.
 */
namespace Hart.Universal.Tables
{
    public enum TrimPointCodes
    {
        NoTrimPointsSupported = 0,
        LowerTrimPointSupported = 1,
        UpperTrimPointSupported = 2,
        LowerAndUpperTrimPointSupported = 3
    }
}
