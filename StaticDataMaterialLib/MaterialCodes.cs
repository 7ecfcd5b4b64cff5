/*
 * Lists materials for three properties filled by Command128: ProcessConnectionMaterial (byte 1),
 * SealDiaphragmMaterial (byte 8) and SealContactFaceMaterial (byte 9).
 */
using System.ComponentModel;

namespace StaticDataMaterialLib
{
    public enum MaterialCodes : byte
    {
        /// <summary>
        /// Codes are sparse (2 to 6, 10, 19, 26, 40 and 41), so a byte such as 7 or 20 casts to a
        /// value with no name or description. Codes 250 to 253 are the shared status codes.
        /// </summary>
        [Description("Stainless steel 316")]
        Stainless_steel_316 = 2,
        [Description("Hastelloy c")]
        Hastelloy_c = 3,
        [Description("Monel")]
        Monel = 4,
        [Description("Tantalum")]
        Tantalum = 5,
        [Description("Titanium")]
        Titanium = 6,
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
