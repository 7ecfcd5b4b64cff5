/*
 * Shows the instructions of the analog output test and passes the wizard on to the step made by
 * the nextStep factory. The constructor also copies the device's write protect code into the
 * shared WriteProtectModel. The wizard must be set before Next runs, because Next uses it.
 */
using System;
using CommonWizard;
using HartUniversalCommandsLib;
using SilProofTemperatureTestPlugin.Model;
using SilProofTemperatureTestPlugin.Properties;
using SilProofTemperatureTestPlugin.Steps.WriteProtect;

namespace SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest
{
    /// <summary>
    /// First step of the analog output test: the instructions. Building it records when the tests
    /// started.
    /// </summary>
    internal class StartStep : IStep
    {
        private readonly ISilLiDeviceProvide _deviceProvider;
        private readonly IProofTestModel _proofTestModel;
        private readonly WriteProtectModel _writeProtectModel;
        private readonly Func<Check22Step> _nextStep;
        private readonly IStartStepScreen _view;
        private IWizard _wizard;

        public StartStep(ISilLiDeviceProvide deviceProvider, IProofTestModel proofTestModel, WriteProtectModel writeProtectModel, Func<Check22Step> nextStep)
        {
            _deviceProvider = deviceProvider;
            _proofTestModel = proofTestModel;
            _writeProtectModel = writeProtectModel;
            _nextStep = nextStep;
            _proofTestModel.StartTests = DateTime.Now;
            // The code is read from the device once, at construction. Later changes on the device
            // are not copied into the model.
            _writeProtectModel.WriteProtect = _deviceProvider.GetDevice<HartUniversalDevice>().WriteProtectCode;
            _view = new StartStepScreen
            {
                Description = Resources.CurrentLoopAnalogOutputTest_StartStep_ViewDescription
            };
        }

        public IWizard Wizard
        {
            set
            {
                _wizard = value;
                _wizard.ButtonNextText = Resources.Next;
                _wizard.ButtonNextEnabled = true;
                // Previous() is empty on this step, so the button stays off.
                _wizard.ButtonPreviousEnabled = false;
            }
        }

        public System.Windows.Forms.Control Gui
        {
            get { return _view.Gui; }
        }

        public string StepDescription
        {
            get { return Resources.TestStart; }
        }

        public void Next()
        {
            // Each call builds a new Check22Step through the factory.
            _wizard.SetStep(_nextStep());
        }

        public void Previous()
        {
        }

        /// <summary>
        /// Nothing is undone here: the start time and write protect code stay in the models.
        /// </summary>
        public void Cancel()
        {
        }
    }
}
