/*
 * When its status-change override runs, it copies the model's alarm test status to the view and
 * enables the sensor connection test once the alarm test has any status other than NotRun.
 */
namespace SilProofTemperatureTestPlugin {
    using System;
    using CommonWizard;
    using SilProofTemperatureTestPlugin;

    public class AlarmTestHandler : Handler {
        private readonly IPluginView _pluginView;

        public AlarmTestHandler(IProofTestModel proofTestModel, IPluginView pluginView) : base(proofTestModel) {
            this._pluginView = pluginView;
        }

        protected override void ProofTestModelOnTestStatusChanged(object sender, EventArgs eventArgs) {
            this._pluginView.AlarmTestStatus = this.ProofTestModel.AlarmTest;
            this._pluginView.SensorConnectionEnabled = this.ProofTestModel.AlarmTest != TestStatus.NotRun;
        }
    }
}
