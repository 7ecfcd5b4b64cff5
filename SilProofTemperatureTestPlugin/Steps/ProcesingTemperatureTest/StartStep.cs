/*
 * Opens the processing-temperature test with a start screen that only shows a description.
 * Previous is disabled and does nothing, and Next is enabled at once. Next calls the factory each
 * time, building a fresh next step.
 */
namespace SilProofTemperatureTestPlugin.Steps.ProcesingTemperatureTest
{
    #region using

    using System;
    using CommonWizard;
    using Properties;
    using SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest;

    #endregion

    internal class StartStep : IStep
    {
        private readonly Func<IStep> _nextStep;
        private readonly IStartStepScreen _view;
        private IWizard _wizard;

        public StartStep(Func<IStep> nextStep)
        {
            _nextStep = nextStep;
            _view = new StartStepScreen
            {
                Description = Resources.PressureTest_StartStep_Description
            };
        }

        /// <summary>
        /// Setting the wizard is the only setup this step does. Previous is off, and Next is on
        /// with the plain Next caption, so no input is needed to continue.
        /// </summary>
        IWizard IStep.Wizard
        {
            set
            {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = false;
                _wizard.ButtonNextEnabled = true;
                _wizard.ButtonNextText = Resources.Next;
            }
        }

        System.Windows.Forms.Control IStep.Gui
        {
            get { return _view.Gui; }
        }

        string IStep.StepDescription { get { return Resources.TestStart; } }

        public void Cancel()
        {
        }

        void IStep.Next()
        {
            // The factory is invoked per Next, so going back here and forward again yields a new
            // step instance.
            _wizard.SetStep(_nextStep());
        }

        public void Previous()
        {
        }
    }
}
