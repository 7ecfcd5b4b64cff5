/*
 * Lists process connection types as one-byte codes 1 to 16 with display text in Description
 * attributes, plus 250 for Not used; it has no members for 251 to 253.
 */
using System.ComponentModel;

namespace Hart.Universal.Tables
{
    public enum ProcessConnectionType : byte
    {
        [Description("M 20 x 1,5")]
        M20x1_5 = 1,
        /// <summary>
        /// Only the first member has an explicit value and the rest count up by their order, so P
        /// is 2 and _1_1_NPT_M is 16; inserting or reordering lines changes the codes.
        /// </summary>
        [Description("P")]
        P,
        [Description("CM 30 x 2")]
        CM30x2,
        [Description("CM 20 x 1,5")]
        CM20x1_5,
        [Description("G 1/2\"")]
        G1_2,
        [Description("G 1/4\"")]
        G1_4,
        [Description("GP")]
        GP,
        [Description("CG 1")]
        CG1,
        [Description("CG 1/2\"")]
        CG1_2,
        [Description("RM")]
        RM,
        [Description("RG")]
        RG,
        [Description("C")]
        C,
        [Description("PCV")]
        PCV,
        [Description("1/2 NPT M")]
        _1_2_NPT_M,
        [Description("1/2 NPT F")]
        _1_2_NPT_F,
        [Description("1/1 NPT M")]
        _1_1_NPT_M,
        [Description("Not used")]
        Not_used = 250
    }
}
