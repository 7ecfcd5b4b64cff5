/*
 * A test process hands its first wizard step to the wizard through BeginProcessBuild.
 */
using CommonWizard;

namespace SilProofTemperatureTestPlugin.Model.ProcessBuilders {
    public interface ITestProcessBuilder {
        IStep BeginProcessBuild();
    }
}
