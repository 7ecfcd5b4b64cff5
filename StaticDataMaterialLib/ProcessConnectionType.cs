/*
 * Lists the process connection types Command128 reads from payload byte 0 into
 * ProcessConnectionType, with codes 1 to 16 for thread and connection forms.
 */
using System.ComponentModel;

namespace StaticDataMaterialLib
{
    public enum ProcessConnectionType : byte
    {
        [Description("M 20 x 1,5")]
        M20x1_5 = 1,
        [Description("P")]
        P = 2,
        [Description("CM 30 x 2")]
        CM30x2 = 3,
        [Description("CM 20 x 1,5")]
        CM20x1_5 = 4,
        [Description("G 1/2\"")]
        G1_2 = 5,
        [Description("G 1/4\"")]
        G1_4 = 6,
        [Description("GP")]
        GP = 7,
        [Description("CG 1")]
        CG1 = 8,
        [Description("CG 1/2\"")]
        CG1_2 = 9,
        [Description("RM")]
        RM = 10,
        [Description("RG")]
        RG = 11,
        [Description("C")]
        C = 12,
        [Description("PCV")]
        PCV = 13,
        [Description("1/2 NPT M")]
        _1_2_NPT_M = 14,
        [Description("1/2 NPT F")]
        _1_2_NPT_F = 15,
        [Description("1/1 NPT M")]
        _1_1_NPT_M = 16,
        /// <summary>
        /// Unlike the other code enums, it has no Reserved, Unknown or Special members, so bytes
        /// 251 to 253 cast to undefined values.
        /// </summary>
        [Description("Not used")]
        Not_used = 250
    }
}
