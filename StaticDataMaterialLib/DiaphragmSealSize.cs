/*
 * Lists the diaphragm seal sizes Command128 reads from payload byte 6, with 250 to 253 as the
 * status codes shared by the other code enums.
 */
using System.ComponentModel;

namespace StaticDataMaterialLib
{
    public enum DiaphragmSealSize : byte
    {
        /// <summary>
        /// Codes are grouped by notation: 1 to 6 are DN sizes, 7 is A109, 8 to 11 are inch sizes
        /// and 12 to 14 are phi sizes. Byte 0 has no member.
        /// </summary>
        [Description("DN25")]
        DN25 = 1,
        [Description("DN40")]
        DN40 = 2,
        [Description("DN50")]
        DN50 = 3,
        [Description("DN65")]
        DN65 = 4,
        [Description("DN80")]
        DN80 = 5,
        [Description("DN100")]
        DN100 = 6,
        [Description("A109")]
        A109 = 7,
        [Description("1\"")]
        _1 = 8,
        [Description("1 1/2\"")]
        _1_1_2 = 9,
        [Description("2\"")]
        _2 = 10,
        [Description("3\"")]
        _3 = 11,
        [Description("phi 50")]
        Phi_50 = 12,
        [Description("phi 75")]
        Phi_75 = 13,
        [Description("phi 100")]
        Phi_100 = 14,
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
