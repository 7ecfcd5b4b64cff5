/*
 * Couples a step-driven wizard presenter with a proof-test status. Instances come only from
 * Create, which applies a title when one is given, and SetStep moves the wizard onto a step.
 */
using System;
using CommonWizard;

namespace SilProofTemperatureTestPlugin
{
    public class CustomWizard : WizardPresenter, IProofTest
    {
        private readonly IWizardView _wizardView;
        private IStep _currentStep;

        private CustomWizard(IWizardView view, IStep step) : base(view, step)
        {
            _wizardView = view;
        }

        /// <summary>
        /// A null or empty title leaves the base presenter's title untouched.
        /// </summary>
        public static CustomWizard Create(IWizardView view, IStep step, string title = null)
        {
            var result = new CustomWizard(view, step);
            if(!String.IsNullOrEmpty(title))
                result.WizardTitle = title;
            return result;
        }

        /// <summary>
        /// Attaches the step to this wizard before pushing the step's GUI and description into the
        /// view.
        /// </summary>
        public void SetStep(IStep step)
        {
            _currentStep = step;
            _currentStep.Wizard = this;
            _wizardView.SetGui(_currentStep.Gui);
            _wizardView.SetStepDescription(_currentStep.StepDescription);
        }

        public TestStatus Status { get; set; }
    }
}
