/*
 * Holds two lock tables: LockDeviceCodes, a plain choice from 0 to 3, and LockDeviceStatus, bit
 * flags that combine, as 0x09 = Locked | ConfigurationLocked.
 */
using System;

namespace Hart.Universal.Tables
{
    public enum LockDeviceCodes : byte
    {
        Unlock = 0,
        Temporary = 1,
        Permanent = 2,
        All = 3
    }

    [Flags]
    public enum LockDeviceStatus : byte
    {
        Locked = 1,
        Permanent = 2,
        LockedByPrimaryMaster = 4,
        ConfigurationLocked = 8,
        LockedByGateway = 0x10
    }
}
