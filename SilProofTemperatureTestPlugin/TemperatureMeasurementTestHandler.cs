/*
 * Each time its status-change override runs, it copies the temperature measurement test status to
 * the view and enables the alarm test once this test has any status other than NotRun. Returning
 * it to NotRun disables the alarm test again.
 */
namespace SilProofTemperatureTestPlugin {
    using System;
    using CommonWizard;
    using SilProofTemperatureTestPlugin;

    public class TemperatureMeasurementTestHandler : Handler {
        private readonly IPluginView _pluginView;

        public TemperatureMeasurementTestHandler(IProofTestModel proofTestModel, IPluginView pluginView) : base(proofTestModel) {
            this._pluginView = pluginView;
        }

        protected override void ProofTestModelOnTestStatusChanged(object sender, EventArgs eventArgs) {
            this._pluginView.TemperatureMeasurementTestStatus = this.ProofTestModel.TemperatureMeasurementTest;
            this._pluginView.AlarmTestEnabled = this.ProofTestModel.TemperatureMeasurementTest != TestStatus.NotRun;
        }
    }
}
