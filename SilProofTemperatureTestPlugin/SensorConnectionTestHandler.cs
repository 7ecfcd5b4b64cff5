/*
 * Each time its status-change override runs, it copies the sensor connection test status to the
 * view. Unlike the other test handlers, it enables no further test, since this is the last step in
 * the chain.
 */
namespace SilProofTemperatureTestPlugin {
    using System;
    using CommonWizard;
    using SilProofTemperatureTestPlugin;

    public class SensorConnectionTestHandler : Handler {
        private readonly IPluginView _pluginView;

        public SensorConnectionTestHandler(IProofTestModel proofTestModel, IPluginView pluginView) : base(proofTestModel) {
            this._pluginView = pluginView;
        }

        protected override void ProofTestModelOnTestStatusChanged(object sender, EventArgs eventArgs) {
            this._pluginView.SensorConnectionTestStatus = this.ProofTestModel.SensorConnectionTest;
        }
    }
}
