/*
 * Names the seal arrangement stored from byte 14 of Command128's payload. Codes 1 to 5 are H/L
 * layouts and 250 to 253 are the shared status codes. Unlike the other code enums, it is backed by
 * int rather than byte.
 */
using System.ComponentModel;

namespace StaticDataMaterialLib
{
    public enum ConfigurationOfSeal : int
    {
        [Description("H")]
        H = 1,
        [Description("L")]
        L = 2,
        [Description("H L remote seal")]
        H_L_remote_seal = 3,
        [Description("H remote seal L")]
        H_remote_seal_L = 4,
        [Description("H remote_seal L remote seal")]
        H_remote_seal_L_remote_seal = 5,
        [Description("Not used")]
        Not_used = 250,
        [Description("Reserved")]
        Reserved = 251,
        [Description("Unknown")]
        Unknown = 252,
        [Description("Special")]
        Special = 253
    };
}
