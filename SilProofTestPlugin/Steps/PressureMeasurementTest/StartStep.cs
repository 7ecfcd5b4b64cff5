/*
 * Opening page of the pressure measurement test: it shows a fixed description and lets the user go
 * only forward. Next creates a fresh PressureTestModel for the 0 percent step, so each pass
 * through the test starts with empty readings.
 */
using System.Windows.Forms;
using CommonWizard;
using InterfacesLib;
using Mpc5CommandsLib;
using SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest;
using SilProofTestPlugin.Steps.WriteProtect;

namespace SilProofTestPlugin.Steps.PressureMeasurementTest
{
    public class StartStep : IStep
    {
        private readonly Mpc5Device _device;
        private readonly IPluginHost _pluginHost;
        private readonly WriteProtectModel _writeProtectModel;
        private readonly ProofTestModel _proofTestModel;
        private readonly IStartStepScreen _view;
        private IWizard _wizard;

        public StartStep(Mpc5Device device, IPluginHost pluginHost, WriteProtectModel writeProtectModel, ProofTestModel proofTestModel)
        {
            _device = device;
            _pluginHost = pluginHost;
            _writeProtectModel = writeProtectModel;
            _proofTestModel = proofTestModel;
            _view = new StartStepScreen
            {
                Description = Properties.Resources.PressureTest_StartStep_Description
            };
        }

        public IWizard Wizard
        {
            // The setter is the only accessor, so Next uses the _wizard field, which must have
            // been assigned first.
            set
            {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = false;
                _wizard.ButtonNextEnabled = true;
                _wizard.ButtonNextText = Properties.Resources.Next;
            }
        }

        public Control Gui
        {
            get { return _view.Gui; }
        }

        public void Cancel() { }

        public string StepDescription
        {
            get { return Properties.Resources.TestStart; }
        }

        public void Next()
        {
            // The write-protect and proof-test models pass through unchanged. The pressure model
            // is created here and nowhere else in these steps.
            _wizard.SetStep(new PercentOfRange0TestStep(_pluginHost, _device, _writeProtectModel, _proofTestModel, new PressureTestModel()));
        }

        public void Previous() { }
    }
}
