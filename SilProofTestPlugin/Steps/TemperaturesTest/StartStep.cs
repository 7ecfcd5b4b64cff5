/*
 * Opening page of the temperature test: it picks its description by CheckIsSil212 and allows only
 * forward navigation. Next starts the test step with a fresh TemperatureTestModel, so each pass
 * begins with no stored readings.
 */
using System.Windows.Forms;
using CommonWizard;
using InterfacesLib;
using Mpc5CommandsLib;
using SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest;
using SilProofTestPlugin.Steps.WriteProtect;

namespace SilProofTestPlugin.Steps.TemperaturesTest
{
    public class StartStep : IStep
    {
        private IWizard _wizard;
        readonly IStartStepScreen _view;
        private Mpc5Device _device;
        private IPluginHost _pluginHost;
        private WriteProtectModel _writeProtectModel;
        private ProofTestModel _proofTestModel;
        bool _isSil212;
        public StartStep(Mpc5Device device, IPluginHost pluginHost, ProofTestModel proofTestModel)
        {
            _device = device;
            _pluginHost = pluginHost;
            _proofTestModel = proofTestModel;
            // Evaluated once in the constructor, so the description does not change while this
            // step is shown.
            _isSil212 = _proofTestModel.CheckIsSil212();

            _view = new StartStepScreen
            {
                Description = _isSil212? Properties.Resources.TemperaturesTest_StartStep_Description_r212: Properties.Resources.TemperaturesTest_StartStep_Description
            };
        }

        public IWizard Wizard
        {
            private get { return _wizard; }
            set
            {
                _wizard = value;
                // Previous is disabled, matching Previous here doing nothing.
                _wizard.ButtonPreviousEnabled = false;
                _wizard.ButtonNextEnabled = true;
            }
        }

        public Control Gui
        {
            get { return _view.Gui; }
        }

        public void Next()
        {
            // This new TemperatureTestModel is later passed to the summary and back again, so it
            // lives for one pass through the test.
            _wizard.SetStep(new PressureSensorTemperatureTestStep(_pluginHost, _device, _proofTestModel, new TemperatureTestModel()));
        }

        public void Previous() { }
        public void Cancel() { }

        public string StepDescription
        {
            get { return Properties.Resources.TestStart; }
        }
    }
}
