/*
 * Gives three one-byte squawk control values: 0 Off, 1 On and 2 Once.
 */
namespace Hart.Universal.Tables
{
    public enum SquawkControlCodes : byte
    {
        Off = 0,
        On = 1,
        Once = 2
    }
}
