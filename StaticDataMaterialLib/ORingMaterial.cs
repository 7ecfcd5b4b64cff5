/*
 * Lists O-ring materials Command128 reads from payload byte 2. Defined codes are 10 and 12 to 15,
 * plus the shared status codes 250 to 253, so byte 11 casts to an undefined value.
 */
using System.ComponentModel;

namespace StaticDataMaterialLib
{
    public enum ORingMaterial : byte
    {
        [Description("PTFE")]
        PTFE = 10,
        [Description("NBR")]
        NBR = 12,
        [Description("EPDM")]
        EPDM = 13,
        [Description("Silicon")]
        Silicon = 14,
        [Description("FPM")]
        FPM = 15,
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
