using System.ComponentModel;

namespace Hart.MpcSpecific.Tables
{
    /// <summary>
    /// Pressure device family code, one byte (command 31 replies); only the shared markers 250 to
    /// 253 are named.
    /// </summary>
    public enum SensorTechnologyCodes : byte
    {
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
