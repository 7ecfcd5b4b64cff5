/*
 * Lists filling fluids as one-byte codes 3 to 7 with display text in Description attributes, plus
 * 250 to 253 for Not used, Reserved, Unknown and Special; codes 0 to 2 have no member.
 */
using System.ComponentModel;

namespace Hart.Universal.Tables
{
    public enum FillingFluidCodes : byte
    {
        [Description("AK20")]
        AK20 = 3,
        [Description("DC550")]
        DC550 = 4,
        [Description("M20")]
        M20 = 5,
        [Description("FS-5")]
        FS_5 = 6,
        [Description("Neobee")]
        Neobee = 7,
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
