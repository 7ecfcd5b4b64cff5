/*
 * Links the current loop analog output test to the view. Each time its status-change override
 * runs, it shows that test's status and enables the processing temperature test as soon as the
 * current loop test has left NotRun.
 */
namespace SilProofTemperatureTestPlugin {
    using System;
    using CommonWizard;
    using SilProofTemperatureTestPlugin;

    public class CurrentLoopAnalogOutputTestHandler : Handler {
        private readonly IPluginView _pluginView;

        public CurrentLoopAnalogOutputTestHandler(IProofTestModel proofTestModel, IPluginView pluginView) : base(proofTestModel) {
            this._pluginView = pluginView;
        }

        protected override void ProofTestModelOnTestStatusChanged(object sender, EventArgs eventArgs) {
            this._pluginView.CurrentLoopAnalogOutputTestStatus = this.ProofTestModel.CurrentLoopAnalogOutputTest;
            // Putting the current loop test back to NotRun disables the processing temperature
            // test again.
            this._pluginView.ProcesingTemperatureTestEnabled = this.ProofTestModel.CurrentLoopAnalogOutputTest != TestStatus.NotRun;
        }
    }
}
