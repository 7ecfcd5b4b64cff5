using System;

namespace Hart.Universal.Tables
{
    /// <summary>
    /// Device variable status byte: process data status in bits 7-6, limit status in bits 5-4,
    /// "more status available" in bit 3, device family specific status in bits 2-0.
    /// </summary>
    [Flags]
    public enum DeviceVariableStatus : byte
    {
        ProcessDataBad = 0x00,
        ProcessDataPoor = 0x40,
        ProcessDataFixed = 0x80,
        ProcessDataGood = 0xC0,
        LimitLow = 0x10,
        LimitHigh = 0x20,
        LimitConstant = 0x30,
        MoreDeviceVariableStatusAvailable = 0x08,
        DeviceFamilySpecific0 = 0x01,
        DeviceFamilySpecific1 = 0x02,
        DeviceFamilySpecific2 = 0x04
    }
}
