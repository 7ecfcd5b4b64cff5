/*
 * Fault bits of UserTableInfo's status byte; OK (0) means no bit is set, e.g. 0x0A is EmptyTable |
 * BadCrc.
 */
using System;

namespace Li24HartCommandsLib {
    [Flags]
    public enum UserTableInfoStatusFlags : byte {        
        TooFewPoints = 0x01,
        EmptyTable = 0x02,
        NotMonotonous = 0x04,
        BadCrc = 0x08,
        BadRelations = 0x10,

        OK = 0x00
    }; // End of UserTableInfoStatusFlags enum
}
