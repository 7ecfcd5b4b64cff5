/*
 * Table-operation result bits covering all eight bits of a byte; OK (0) means none is set, e.g.
 * 0x88 is BadEntryValue | BadCrc.
 */
using System;

namespace Li24HartCommandsLib {
    [Flags]
    public enum UserTableStatusFlags : byte {

        BadEntryValue = 0x80,
        NotEnoughFreeSpace = 0x40,
        NotForUse = 0x20,
        BadRelations = 0x10,
        BadCrc = 0x08,
        NotMonotonous = 0x04,
        DeleteError = 0x02,
        TheSameRecord = 0x01,

        OK = 0x00
    };
}
