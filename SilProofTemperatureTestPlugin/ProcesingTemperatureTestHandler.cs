/*
 * Each time its status-change override runs, it copies the processing temperature test status to
 * the view and enables the temperature measurement test once the processing test has any status
 * but NotRun, so the tests unlock one after another.
 */
namespace SilProofTemperatureTestPlugin {
    using System;
    using CommonWizard;
    using SilProofTemperatureTestPlugin;

    public class ProcesingTemperatureTestHandler : Handler {
        private readonly IPluginView _pluginView;

        public ProcesingTemperatureTestHandler(IProofTestModel proofTestModel, IPluginView pluginView) : base(proofTestModel) {
            this._pluginView = pluginView;
        }

        protected override void ProofTestModelOnTestStatusChanged(object sender, EventArgs eventArgs) {
            this._pluginView.ProcesingTemperatureTestStatus = this.ProofTestModel.ProcesingTemperatureTest;
            this._pluginView.TemperatureMeasurementTestEnabled = this.ProofTestModel.ProcesingTemperatureTest != TestStatus.NotRun;
        }
    }
}
