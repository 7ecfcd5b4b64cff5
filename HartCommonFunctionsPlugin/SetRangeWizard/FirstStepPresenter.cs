/*
 * First page of the set-range wizard. It shows a FirstStep control, disables Previous once
 * attached, and on Next passes the shared WizardLogic to a new SecondStepPresenter.
 */
using System.Windows.Forms;
using CommonWizard;

namespace HartCommonFunctionsPlugin.SetRangeWizard
{
    class FirstStepPresenter : IStep
    {
        IWizard wizard;
        readonly WizardLogic logic;
        readonly Control gui;

        public FirstStepPresenter(WizardLogic logic)
        {
            this.logic = logic;
            this.gui = new FirstStep();
        }
        #region IStep Members

        public IWizard Wizard
        {
            set
            {
                this.wizard = value;
                // Previous does nothing on this page, and the button is disabled here to match.
                wizard.ButtonPreviousEnabled = false;
            }
        }

        public Control Gui
        {
            get { return gui; }
        }

        public void Next()
        {
            // A fresh presenter is built on every Next, so the second step's constructor and its
            // command run repeat each time.
            IStep step = new SecondStepPresenter(logic);
            wizard.SetStep(step);
        }

        public void Previous()
        {
        }

        public void Cancel()
        {

        }

        public string StepDescription
        {
            get { return SetRangeWizardResource.Step1Description; }
        }

        #endregion
    }
}
