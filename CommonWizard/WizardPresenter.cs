/*
 * Moves the view through a chain of steps. The constructor sends the view's Next, Previous and
 * Cancel to whichever step is current, then shows the first step. Each step moves on by calling
 * back through IWizard: SetStep replaces the current step, and EndWizard finishes the view. The
 * button and title setters pass values straight to the view.
 */
using System;

namespace CommonWizard
{
    /// <summary>
    /// Runs the steps of a wizard in its view: shows the current step and passes the view's
    /// Next / Previous / Cancel to it.
    /// </summary>
    public class WizardPresenter : IWizard
    {
        private readonly IWizardView _view;
        private IStep _currentStep;
        private string _wizardTitle;

        public WizardPresenter(IWizardView view, IStep firstStep)
        {
            _view = view;
            // Each handler reads _currentStep when it fires, so once SetStep has run, the buttons
            // reach the new step.
            _view.NextClicked += (sender, e) => _currentStep.Next();
            _view.PreviousClicked += (sender, e) => _currentStep.Previous();
            _view.Cancelled += (sender, e) => _currentStep.Cancel();
            SetStep(firstStep);
        }

        public string WizardTitle
        {
            get { return _wizardTitle; }
            set
            {
                _wizardTitle = value;
                _view.Title = value;
            }
        }

        public bool ButtonNextEnabled
        {
            set { _view.ButtonNextEnabled = value; }
        }

        public bool ButtonPreviousEnabled
        {
            set { _view.ButtonPreviousEnabled = value; }
        }

        public string ButtonNextText
        {
            set { _view.ButtonNextText = value; }
        }

        public bool WizardEnabled
        {
            set { _view.ButtonsEnabled = value; }
        }

        public void SetStep(IStep step)
        {
            _currentStep = step;
            // The step gets the wizard before its Gui and StepDescription are read, so it can
            // already set buttons or the title there.
            _currentStep.Wizard = this;
            _view.SetGui(_currentStep.Gui);
            _view.SetStepDescription(_currentStep.StepDescription);
        }

        public void EndWizard()
        {
            _view.Finish();
        }
    }
}
