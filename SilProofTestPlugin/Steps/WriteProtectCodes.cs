/*
 * Write-protect states stored in one byte, each with display text. A raw byte other than 0, 1, 250
 * or 253 matches no named member.
 */
using System.ComponentModel;

namespace SilProofTestPlugin.Steps
{
    public enum WriteProtectCodes : byte
    {
        [Description("Unblocked")]
        Unblocked = 0,
        [Description("Blocked")]
        Blocked = 1,
        [Description("Not used")]
        NotUsed = 250,
        [Description("Blocked (spec)")]
        Special = 253
    }
}
