/*
 * Names the loop current mode as 0 for Disabled and 1 for Enabled.
 */
namespace Hart.Universal.Tables
{
    public enum LoopCurrentModeCodes
    {
        Disabled = 0,
        Enabled = 1
    }
}
