/*
 * Four test states, each with a resource key for its localized description; NotRun comes first, so
 * default(TestStatus) is NotRun.
 */
using SilProofTemperatureTestPlugin.Properties;
using SilProofTestPlugin.Steps;

namespace SilProofTemperatureTestPlugin {
    public enum TestStatus {
        [LocalizedDescription("Notrun", typeof(Resources))]NotRun,
        [LocalizedDescription("Ok", typeof(Resources))]Success,
        [LocalizedDescription("Failed", typeof(Resources))]Failed,
        [LocalizedDescription("InProgress", typeof(Resources))]InProgress, 
    }
}
