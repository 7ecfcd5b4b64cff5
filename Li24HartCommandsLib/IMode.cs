/*
 * Current-output mode bits, marked [Flags] so they combine, e.g. NAMUR_MODE | ALARM_CURRENT_HI =
 * 0xC0; bits 0x01 to 0x04 have no name. AnalogAlarmLow is 0, so HasFlag on it is true for every
 * value; compare with == instead.
 */
using System;

namespace Li24HartCommandsLib {
    [Flags]
    public enum IMode : byte {
        [System.ComponentModel.Description("Namur mode")]
        NAMUR_MODE = 0x80,

        [System.ComponentModel.Description("Alarm current hi")]
        ALARM_CURRENT_HI = 0x40,

        [System.ComponentModel.Description("Alarm current custom")]
        ALARM_CURRENT_CUSTOM = 0x20,

        [System.ComponentModel.Description("Alarm limits custom")]
        ALARM_LIMITS_CUSTOM = 0x10,

        [System.ComponentModel.Description("Alarm current last value")]
        ALARM_CURRENT_LAST_VALUE = 0x08,

        /// <summary>
        /// No bit set: alarm current low (the D72 tab's name for it).
        /// </summary>
        [System.ComponentModel.Description("Alarm current low")]
        AnalogAlarmLow = 0x00
    };
}
