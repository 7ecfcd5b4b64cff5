/*
 * Names each bit of the 16-bit SSMod status word, with display texts. Bits 0 to 15 are named in
 * order, so 0x2000 (bit 13, DefinitionsOfBitNames.BITD) is ANALOG_OUTPUT_SATURATED. The enum is
 * marked [Flags], so a word with several faults formats as their names joined: 0x0300 gives
 * "SENSOR_FAILURE, SENSOR_NOT_CONNECTED".
 */
using System;

namespace Li24HartCommandsLib {
    [Flags]
    public enum SSModFlags : ushort {
        [System.ComponentModel.Description("Ram test error")]
        RAM_TEST_ERROR = 0x0001,

        [System.ComponentModel.Description("Flash CRC error")]
        FLASH_CRC_ERROR = 0x0002,

        [System.ComponentModel.Description("Bad CRC in segment info")]
        BADCRC_IN_SEGMENT_INFO = 0x0004,

        [System.ComponentModel.Description("Oscillator fault")]
        OSCILLATOR_FAULT = 0x0008,

        /// <summary>
        /// Each member is a distinct single bit, so ORing any of them never overlaps another.
        /// </summary>
        [System.ComponentModel.Description("HT 430 init error")]
        HT430_INIT_ERROR = 0x0010,

        [System.ComponentModel.Description("Adc interface master error")]
        ADC_INTERFACE_MASTER_ERROR = 0x0020,

        [System.ComponentModel.Description("Adc interface slave error")]
        ADC_INTERFACE_SLAVE_ERROR = 0x0040,

        [System.ComponentModel.Description("ADC didn't respond")]
        ADC_NOT_RESPONDED = 0x0080,

        [System.ComponentModel.Description("Sensor failure")]
        SENSOR_FAILURE = 0x0100,

        [System.ComponentModel.Description("Sensor not connected")]
        SENSOR_NOT_CONNECTED = 0x0200,

        [System.ComponentModel.Description("Primary variable not valid")]
        PRIMARY_VARIABLE_NOT_VALID = 0x0400,

        [System.ComponentModel.Description("Primary variable out of limits")]
        PRIMARY_VARIABLE_OUT_OF_LIMITS = 0x0800,

        [System.ComponentModel.Description("Secondary variable out of limits")]
        SECONDARY_VARIABLE_OUT_OF_LIMITS = 0x1000,

        [System.ComponentModel.Description("Analog output saturated")]
        ANALOG_OUTPUT_SATURATED = 0x2000,

        [System.ComponentModel.Description("Output current fixed")]
        OUTPUT_CURRENT_FIXED = 0x4000,

        [System.ComponentModel.Description("Hot start occure")]
        HOT_START_OCCURE = 0x8000,

        /// <summary>
        /// Names the D72 tab hides from or adds to its alarm list. All sixteen bits are taken
        /// above, so these carry no bit: they never show as set and change no mask.
        /// </summary>
        ALARMPRIMARY_ENABLED = 0,
        /// <summary>
        /// A status word of 0 formats as one of these six zero-valued names rather than as "0",
        /// since flags formatting uses a zero member when one exists.
        /// </summary>
        UPPERTLAM_PRIMARY_ENABLED = 0,
        LOWERTLAM_PRIMARY_ENABLED = 0,
        DisplayTextProcessError = 0,
        DisplayDataError = 0,
        ModelLock = 0
    };
}
