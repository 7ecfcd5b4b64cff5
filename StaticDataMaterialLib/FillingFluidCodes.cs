/*
 * Lists fill fluids for two properties: SensorFillingFluid from payload byte 3 and
 * SealFillingFluid from byte 10. Defined codes start at 3, so bytes 0 to 2 cast to undefined
 * values.
 */
using System.ComponentModel;

namespace StaticDataMaterialLib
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
