/*
 * Byte codes choosing which measured value is reported: either sensor value alone, their
 * difference in either order, an average, a minimum or a maximum, each with its display text.
 */
namespace Li24HartCommandsLib {
    public enum MeasureTypeCodes : byte {
        [System.ComponentModel.Description("SV1")]
        SV1 = 0,

        [System.ComponentModel.Description("SV2")]
        SV2 = 1,

        /// <summary>
        /// From here on, bit 0x80 is set in every code: 128, 129, 192, 193, 220 and 221.
        /// </summary>
        [System.ComponentModel.Description("SV1 - SV2")]
        SV1_minus_SV2 = 128,

        [System.ComponentModel.Description("SV2 - SV1")]
        SV2_minus_SV1 = 129,

        [System.ComponentModel.Description("Average")]
        Average = 192,

        [System.ComponentModel.Description("Average if both valid")]
        AverageIfBothValid = 193,

        [System.ComponentModel.Description("Min")]
        Min = 220,

        [System.ComponentModel.Description("Max")]
        Max = 221,

        /// <summary>
        /// The SIL temperature test measures the temperature of sensor 1.
        /// </summary>
        [System.ComponentModel.Description("SV1")]
        T = SV1
    }; // End of MeasureTypeCodes enum
}
