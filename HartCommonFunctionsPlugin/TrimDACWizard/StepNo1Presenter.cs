/*
 * Drives the opening warning page of the DAC trim wizard. It shows the StepNo1 label page and
 * moves on to StepNo1aPresenter with the same WizardLogic. On cancel it asks that logic to leave
 * fixed current mode.
 */
using CommonWizard;

namespace HartCommonFunctionsPlugin.TrimDACWizard
{
    public class StepNo1Presenter : IStep
    {
        IWizard wizard;
        IStepNo1View gui;
        
        WizardLogic logic;

        public StepNo1Presenter(WizardLogic logic)
        {
            this.logic = logic;

            gui = new StepNo1();
        }


        #region IStep Members
        public IWizard Wizard
        {
            set 
            { 
                wizard = value; 
                // As the first page there is nothing to go back to, so Previous is turned off once
                // the wizard is attached.
                wizard.ButtonPreviousEnabled = false;
            }
        }

        public System.Windows.Forms.Control Gui
        {
            get { return gui as System.Windows.Forms.Control; }
        }

        public void Next()
        {
            wizard.SetStep(new StepNo1aPresenter(logic));
        }

        public void Previous()
        {
        }

        public void Cancel()
        {            
            logic.Cancel_FixedCurrentInLineModeWizard();
        }

        public string StepDescription
        {
            get { return HartCommonFunctionsPlugin.Properties.Resource.Warning; }
        }

        #endregion
    }
}
