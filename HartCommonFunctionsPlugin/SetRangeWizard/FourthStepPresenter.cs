/*
 * Last page of the set-range wizard. It relabels Next as End when attached and closes the wizard
 * on Next. On Previous it returns to a new ThirdStepPresenter that shares the same WizardLogic.
 */
using CommonWizard;
using System.Windows.Forms;

namespace HartCommonFunctionsPlugin.SetRangeWizard
{
    class FourthStepPresenter : IStep
    {
        IWizard wizard;
        readonly WizardLogic logic;
        readonly Control gui;

        public FourthStepPresenter(WizardLogic logic)
        {
            this.logic = logic;
            this.gui = new FourthStep();
        }

        #region IStep Members

        public IWizard Wizard
        {
            set
            {
                this.wizard = value;
                wizard.ButtonNextText = Properties.Resource.End;
            }
        }

        public Control Gui
        {
            get { return gui; }
        }

        public void Next()
        {
            wizard.EndWizard();
        }

        public void Previous()
        {
            // Restores the label before leaving, because this step's Wizard setter changed it to
            // End.
            this.wizard.ButtonNextText = Properties.Resource.Next;
            IStep step = new ThirdStepPresenter(logic);
            wizard.SetStep(step);
        }

        public void Cancel()
        {
            
        }

        public string StepDescription
        {
            get { return SetRangeWizardResource.Step4Description; }
        }

        #endregion
    }
}
