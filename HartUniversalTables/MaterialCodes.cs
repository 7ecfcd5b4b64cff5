/*
 * Lists materials as one-byte codes with display text in Description attributes. The codes are
 * sparse: 2 to 6, 10, 19, 26, 40 and 41 are named, plus 250 to 253 for the Not used, Reserved,
 * Unknown and Special entries.
 */
using System.ComponentModel;

namespace Hart.Universal.Tables
{
    public enum MaterialCodes : byte
    {
        [Description("Stainless steel 316")]
        Stainless_steel_316 = 2,
        /// <summary>
        /// Hastelloy_c to Titanium take no explicit value, so they become 3 to 6 by their order,
        /// and inserting a line here would shift them.
        /// </summary>
        [Description("Hastelloy c")]
        Hastelloy_c,
        [Description("Monel")]
        Monel,
        [Description("Tantalum")]
        Tantalum,
        [Description("Titanium")]
        Titanium,
        [Description("Teflon")]
        Teflon = 10,
        [Description("Stainless steel 316l sup")]
        Stainless_steel_316l_sup = 19,
        [Description("Nickel")]
        Nickel = 26,
        [Description("Hastelloy c / stainless steel 316")]
        Hastelloy_c_stainless_steel_316 = 40,
        [Description("Hastelloy c / stainless steel 316L")]
        Hastelloy_c_stainless_steel_316L = 41,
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
