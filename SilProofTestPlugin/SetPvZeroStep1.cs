/*
 * A PV zero wizard first step that keeps the base step's behaviour and only replaces its
 * description with this plugin's resource text.
 */
using HartCommonFunctionsPlugin.SetPVZeroWizard;
using SilProofTestPlugin.Properties;

namespace SilProofTestPlugin
{
    public class SetPvZeroStep1 : FirstStepPresenter
    {
        public SetPvZeroStep1(WizardLogic logic) : base(logic)    {    }

        public override string StepDescription
        {
            get { return Resources.SetPvZeroStep1Description; }
        }
    }
}
