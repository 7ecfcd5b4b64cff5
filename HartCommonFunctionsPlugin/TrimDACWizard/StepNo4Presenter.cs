/*
 * Shows the closing page. The Next button is relabelled End and finishes the wizard, and Previous
 * returns to StepNo2aPresenter to set a new current. Cancel still asks WizardLogic to leave fixed
 * current mode.
 */
using CommonWizard;

namespace HartCommonFunctionsPlugin.TrimDACWizard
{
    public class StepNo4Presenter : IStep
    {
        IWizard wizard;
        WizardLogic logic;

        IStepNo4View gui;

        public StepNo4Presenter(WizardLogic logic)
        {
            this.logic = logic;

            gui = new StepNo4();
        }

        #region IStep Members

        public IWizard Wizard
        {
            set 
            {
                wizard = value;
                wizard.ButtonNextText = HartCommonFunctionsPlugin.Properties.Resource.End;
            }
        }

        public System.Windows.Forms.Control Gui
        {
            get { return (System.Windows.Forms.Control) gui; }
        }

        public void Next()
        {
            wizard.EndWizard();
        }

        public void Previous()
        {
            // StepNo2aPresenter's Wizard setter leaves the caption alone, so without this reset
            // the button would keep reading End there.
            wizard.ButtonNextText = HartCommonFunctionsPlugin.Properties.Resource.Next;
            wizard.SetStep(new StepNo2aPresenter(logic));
        }

        public void Cancel()
        {
            logic.Cancel_FixedCurrentInLineModeWizard();
        }

        public string StepDescription
        {
            get { return HartCommonFunctionsPlugin.Properties.Resource.EndCurrentWizard; }
        }

        #endregion
    }
}
