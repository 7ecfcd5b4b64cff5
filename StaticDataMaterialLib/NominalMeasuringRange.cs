/*
 * Lists the nominal measuring ranges Command128 reads from payload byte 4 into
 * NominalMeasuringRange. Codes 1 to 37 are grouped by unit rather than by span. Descriptions use a
 * comma as the decimal mark, as in 0,25 kPa.
 */
using System.ComponentModel;

namespace StaticDataMaterialLib
{
    public enum NominalMeasuringRange : byte
    {
        /// <summary>
        /// Codes 1 to 4 are in Pa and codes 5 to 20 are in kPa. Codes 5 to 7 restate codes 1 to 3
        /// in kPa; for example, -250 to 250 Pa equals -0,25 to 0,25 kPa.
        /// </summary>
        [Description("-250 - 250 Pa")]
        Minus250_250Pa = 1,
        [Description("-700 - 700 Pa")]
        Minus700_700Pa = 2,
        [Description("-2500 - 2500 Pa")]
        Minus2500_2500Pa = 3,
        [Description("-0 - 2500 Pa")]
        _0_2500Pa = 4,
        [Description("-0,25 - 0,25 kPa")]
        Minus0_25_0_25kPa = 5,
        [Description("-0,7 - 0,7 kPa")]
        Minus0_7_0_7kPa = 6,
        [Description("-2,5 - 2,5 kPa")]
        Minus2_5_2_5kPa = 7,
        [Description("0 - 0,25 kPa")]
        _0_0_25kPa = 8,
        [Description("-0,5 - 7 kPa")]
        Minus0_5_7_kPa = 9,
        [Description("-1,5 - 7 kPa")]
        Minus1_5_7_kPa = 10,
        [Description("-10 - 10 kPa")]
        Minus10_10_kPa = 11,
        [Description("-16 - 16 kPa")]
        Minus16_16_kPa = 12,
        [Description("0 - 25 kPa")]
        _0_25_kPa = 13,
        [Description("-50 - 50 kPa")]
        Minus50_50_kPa = 14,
        [Description("-100 - 600 kPa")]
        Minus100_600_kPa = 15,
        [Description("-160 - 200 kPa")]
        Minus160_200_kPa = 16,
        [Description("-160 - 1600 kPa")]
        Minus160_1600_kPa = 17,
        [Description("0 - 100 kPa")]
        _0_100_kPa = 18,
        [Description("0 - 200 kPa")]
        _0_200_kPa = 19,
        [Description("-100 - 150 kPa")]
        Minus100_150_kPa = 20,
        /// <summary>
        /// Codes 21 to 28 are ranges in MPa, all starting at 0.
        /// </summary>
        [Description("0 - 0,7 MPa")]
        _0_0_7_MPa = 21,
        [Description("0 - 1,6 MPa")]
        _0_1_6_MPa = 22,
        [Description("0 - 2,5 MPa")]
        _0_2_5_MPa = 23,
        [Description("0 - 7 MPa")]
        _0_7_MPa = 24,
        [Description("0 - 16 MPa")]
        _0_16_MPa = 25,
        [Description("0 - 30 MPa")]
        _0_30_MPa = 26,
        [Description("0 - 60 MPa")]
        _0_60_MPa = 27,
        [Description("0 - 100 MPa")]
        _0_100_MPa = 28,
        /// <summary>
        /// Codes 29 to 32 carry the ABS suffix, marking absolute ranges apart from the codes above.
        /// </summary>
        [Description("0 - 110 kPa ABS")]
        _0_110_kPa_ABS = 29,
        [Description("0 - 0,7 MPa ABS")]
        _0_0_7_MPa_ABS = 30,
        [Description("0 - 2,5 MPa ABS")]
        _0_2_5_MPa_ABS = 31,
        [Description("0 - 7 MPa ABS")]
        _0_7_MPa_ABS = 32,
        /// <summary>
        /// Codes 33 to 37 are in water-column units, mmH2O or mH2O; codes 33 and 34 run from 0 down
        /// to a negative end.
        /// </summary>
        [Description("0 - -6000 mmH2O")]
        _0_Minus6000_mmH2O = 33,
        [Description("0 - -1600 mmH2O")]
        _0_Minus1600_mmH2O = 34,
        [Description("0 - 1,5 mH2O")]
        _0_1_5_mH2O = 35,
        [Description("0 - 10 mH2O")]
        _0_10_mH2O = 36,
        [Description("0 - 100 mH2O")]
        _0_100_mH2O = 37,
        /// <summary>
        /// Status codes 250 to 253 match the other enums.
        /// </summary>
        [Description("Not used")]
        Not_used = 250,
        [Description("Reserved")]
        Reserved = 251,
        [Description("Unknown")]
        Unknown = 252,
        [Description("Special")]
        Special = 253
    }
}
