/*
 * Gives a second capability byte eight flag members, one per bit, named Reserved1 to Reserved8, so
 * any byte value maps to named bits.
 */
using System;

namespace Hart.Universal.Tables
{
    [Flags]
    public enum PressureFamilyCapabilities1 : byte
    {
        Reserved1 = 0x01,
        Reserved2 = 0x02,
        Reserved3 = 0x04,
        Reserved4 = 0x08,
        Reserved5 = 0x10,
        Reserved6 = 0x20,
        Reserved7 = 0x40,
        Reserved8 = 0x80
    }
}
