/*
 * Wizard presenter that also carries a proof-test Status; SetStep swaps in a step, points the step
 * back at this wizard, then shows its Gui and description on the stored view.
 */
using CommonWizard;
using HartUniversalCommandsLib;

namespace SilProofTestPlugin
{
	public class CustomWizard : WizardPresenter, IProofTest
	{
		#region fields

		private readonly IWizardView _wizardView;

		private IStep _currentStep;

		#endregion



		#region constructor

		public CustomWizard(IWizardView view, IStep step)
			: base(view, step)
		{
			_wizardView = view;
		}

		#endregion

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
