/*
 * Reads one status byte as eight bit flags, as 0x11 = PressureSensorBreak |
 * PressureOperatingRangeExceeded; the top bit 0x80 is the member Reserved.
 */
using System;

namespace Hart.Universal.Tables
{
    [Flags]
    public enum PressureStatus0 : byte
    {
        PressureSensorBreak = 0x01,
        TemperatureSensorBreak = 0x02,
        StaticPressureSensorBreak = 0x04,
        PressureCalibrationRequired = 0x08,
        PressureOperatingRangeExceeded = 0x10,
        TemperatureOperatingRangeExceeded = 0x20,
        StaticPressureOperatingRangeExceed = 0x40,
        Reserved = 0x80
    }
}
