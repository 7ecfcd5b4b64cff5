/*
 * Opening step of the alarm test. It shows the start screen from the current-loop test, with a
 * description chosen by whether the device reports IsAlw, and on Next it hands over to the step
 * built by the supplied factory.
 */
using System;
using CommonWizard;
using SilProofTemperatureTestPlugin.Model;
using SilProofTemperatureTestPlugin.Properties;
using SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest;

namespace SilProofTemperatureTestPlugin.Steps.AlarmTest
{
    public class StartStep : IStep
    {
        private readonly IStartStepScreen _view;
        private readonly Func<IStep> _nextStep;
        private IWizard _wizard;

        public StartStep(ISilLiDeviceProvide device, Func<IStep> nextStep)
        {
            _nextStep = nextStep;
            _view = new CurrentLoopAnalogOutputTest.StartStepScreen() { Description = device.IsAlw ? Resources.AlarmTest_StartStepDescriptionForAlw : Resources.AlarmTest_StartStepDescription };
        }

        public IWizard Wizard
        {
            private get
            {
                return _wizard;
            }
            // This is the first step, so Previous is disabled and Previous() does nothing, while
            // Next is available at once.
            set
            {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = false;
                _wizard.ButtonNextEnabled = true;
            }
        }

        public System.Windows.Forms.Control Gui
        {
            get
            {
                return _view.Gui;
            }
        }

        public string StepDescription
        {
            get
            {
                return Resources.TestStart;
            }
        }

        /// <summary>
        /// Nothing runs in this step, so there is nothing to stop.
        /// </summary>
        public void Cancel()
        {
        }

        public void Next()
        {
            _wizard.SetStep(_nextStep());
        }

        public void Previous()
        {
        }
    }
}
