namespace SilProofTemperatureTestPlugin {
    using System;
    using CommonWizard;
    using SilProofTemperatureTestPlugin;

    public class Test3Handler : Handler {
        private readonly IPluginView _pluginView;

        public Test3Handler(IProofTestModel proofTestModel, IPluginView pluginView) : base(proofTestModel) {
            this._pluginView = pluginView;
        }

        /// <summary>
        /// Any recorded result of the temperature measurement test enables the alarm test, whether
        /// it passed or failed.
        /// </summary>
        protected override void ProofTestModelOnTestStatusChanged(object sender, EventArgs eventArgs) {
            this._pluginView.TemperatureMeasurementTestStatus = this.ProofTestModel.TemperatureMeasurementTest;
            this._pluginView.AlarmTestEnabled = this.ProofTestModel.TemperatureMeasurementTest != TestStatus.NotRun;
        }
    }
}
