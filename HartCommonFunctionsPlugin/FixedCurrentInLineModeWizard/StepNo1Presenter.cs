/*
 * The step keeps the WizardLogic it is given and passes it to StepNo2Presenter on Next, so the
 * steps of the fixed current wizard share one logic; Cancel hands off to that logic.
 */
using System.Windows.Forms;
using CommonWizard;

namespace HartCommonFunctionsPlugin.FixedCurrentInLineModeWizard
{
    /// <summary>
    /// The first step of the loop test: the warning that the loop current will be fixed.
    /// </summary>
    public class StepNo1Presenter : IStep
    {
        IWizard wizard;
        readonly WizardLogic logic;
        readonly Control gui;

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
                // This is the first step, so Previous is disabled as soon as the wizard is
                // attached.
                wizard.ButtonPreviousEnabled = false;
            }
        }

        public Control Gui
        {
            get { return gui; }
        }

        public void Next()
        {
            // Each Next builds a new second step on the same logic.
            wizard.SetStep(new StepNo2Presenter(logic));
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
