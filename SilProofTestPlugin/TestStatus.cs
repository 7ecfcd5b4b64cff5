/*
 * Outcome of a proof test, where NotRun is the default value. Each member's display text is looked
 * up in Resources under the key in its attribute.
 */
using SilProofTestPlugin.Properties;


namespace SilProofTestPlugin
{
    public enum TestStatus
    {
        [LocalizedDescription("Notrun", typeof(Resources))]
        NotRun,
        [LocalizedDescription("Ok", typeof(Resources))]
        Success,
        [LocalizedDescription("Failed", typeof(Resources))]
        Failed
    }
}
