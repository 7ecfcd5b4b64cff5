/*
 * Lists the nominal pressure ratings Command128 reads from payload byte 11 into NominalPressure,
 * with 250 to 253 as the shared status codes.
 */
using System.ComponentModel;

namespace StaticDataMaterialLib
{
    public enum NominalPressure : byte
    {
        /// <summary>
        /// Codes 1 to 14 are PN ratings in ascending order, from PN2,5 at code 1 to PN260 at code
        /// 14.
        /// </summary>
        [Description("PN2,5")]
        PN2_5 = 1,
        [Description("PN6")]
        PN6 = 2,
        [Description("PN10")]
        PN10 = 3,
        [Description("PN16")]
        PN16 = 4,
        [Description("PN20")]
        PN20 = 5,
        [Description("PN25")]
        PN25 = 6,
        [Description("PN40")]
        PN40 = 7,
        [Description("PN50")]
        PN50 = 8,
        [Description("PN63")]
        PN63 = 9,
        [Description("PN100")]
        PN100 = 10,
        [Description("PN110")]
        PN110 = 11,
        [Description("PN150")]
        PN150 = 12,
        [Description("PN160")]
        PN160 = 13,
        [Description("PN260")]
        PN260 = 14,
        /// <summary>
        /// Codes 15 to 19 switch to Lb classes, which form a separate ascending block after the PN
        /// ratings.
        /// </summary>
        [Description("150Lb")]
        _150Lb = 15,
        [Description("300Lb")]
        _300Lb = 16,
        [Description("600Lb")]
        _600Lb = 17,
        [Description("1500Lb")]
        _1500Lb = 18,
        [Description("2500Lb")]
        _2500Lb = 19,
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
