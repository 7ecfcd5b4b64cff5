/*
 * Names the bits of the 16-bit status word for MPT10 devices, with display texts. Bits 0x0008,
 * 0x0010 and 0x0080 to 0x8000 match SSModFlags, but 0x0001 to 0x0004 and 0x0020 to 0x0040 differ.
 * For example, 0x0001 is UCREF_FAULT here and RAM_TEST_ERROR there, so the same word reads
 * differently under each enum.
 */
namespace Li24HartCommandsLib {
    /// <summary>
    /// This enum has no [Flags], so ToString on a word with two bits set returns the number, e.g.
    /// 0x0300 gives "768"; test single bits with &amp; instead.
    /// </summary>
    public enum SSModFlagsMPT10 : ushort {
        [System.ComponentModel.Description("μC voltage out of range")]
        UCREF_FAULT = 0x0001,

        [System.ComponentModel.Description("AD voltage out of range")]
        ADREF_FAULT = 0x0002,

        [System.ComponentModel.Description("Ambient temperature out of range")]
        AMBIENT_TEMP_FAULT = 0x0004,

        [System.ComponentModel.Description("Oscillator fault")]
        OSCILLATOR_FAULT = 0x0008,

        [System.ComponentModel.Description("HT 430 init error")]
        HT430_INIT_ERROR = 0x0010,

        [System.ComponentModel.Description("Launching")]
        INITIALIZATION = 0x0020,

        [System.ComponentModel.Description("Limit of Access attempts exceeded")]
        INVALID_KEY_OVERFLOW = 0x0040,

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
        /// Name the D72 tab hides from its alarm list; all sixteen bits are taken, so it has none.
        /// </summary>
        MeasurementRangeViolation = 0
    };
}
