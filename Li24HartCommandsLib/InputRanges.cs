/*
 * Input range codes with display texts. Voltage ranges sit at 0x00 to 0x01, resistance ranges set
 * the top bit (0x80, 0x81) and zero-based voltage ranges use 0xF0 to 0xF1. Within each kind the
 * low bit picks the larger range.
 */
namespace Li24HartCommandsLib {
    public enum InputRanges : byte {
        [System.ComponentModel.Description("100 mV")]
        _100_mV = 0,

        [System.ComponentModel.Description("1 V")]
        _1_V = 1,

        [System.ComponentModel.Description("400 Ohm")]
        _400_Ohm = 0x80,

        [System.ComponentModel.Description("2200 Ohm")]
        _2200_Ohm = 0x81,

        [System.ComponentModel.Description("0 - 100 mV")]
        _zero_100mV = 0xf0,

        [System.ComponentModel.Description("0 - 1 V")]
        _zero_1V = 0xf1,

        /// <summary>
        /// Names the calibration and SIL test plug-ins use for the two resistance ranges.
        /// </summary>
        [System.ComponentModel.Description("400 Ohm")]
        Resistance1 = _400_Ohm,
        /// <summary>
        /// Aliases share a value, so ToString on 0x80 may return any name that has it; the
        /// Description text reads the same for all of them.
        /// </summary>
        [System.ComponentModel.Description("400 Ohm")]
        Normal = _400_Ohm,
        [System.ComponentModel.Description("400 Ohm")]
        AiInputRange250Ohms = _400_Ohm,
        [System.ComponentModel.Description("2200 Ohm")]
        Resistance2 = _2200_Ohm,
        [System.ComponentModel.Description("2200 Ohm")]
        DiInputRange250MkA = _2200_Ohm
    }; // End of InputRanges enum
}
