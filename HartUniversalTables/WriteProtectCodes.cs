/*
 * Gives write protection codes 0 and 1 and the high codes 250 to 253, with no display text
 * attributes.
 */
namespace Hart.Universal.Tables
{
    public enum WriteProtectCodes : byte
    {
        No = 0,
        Yes = 1,
        NotUsed = 250,
        None = 251,
        Unknown = 252,
        Special = 253
    }
}
