/*
 * Write-protect states stored as bytes. The values are explicit and not contiguous, so any other
 * byte casts to no named member.
 */
using System.ComponentModel;

namespace SilProofTestPlugin.Steps {
    public enum WriteProtectCodes : byte {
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
