using System.Windows.Forms;

namespace CommonWizard
{
    /// <summary>
    /// One step of a wizard. The wizard hands itself to the step (Wizard) before it shows the
    /// step's Gui and StepDescription; the step then sets the buttons it needs and moves the wizard
    /// on from Next / Previous (SetStep, EndWizard).
    /// </summary>
    public interface IStep
    {
        IWizard Wizard { set; }

        /// <summary>The control shown in the wizard's step area.</summary>
        Control Gui { get; }

        /// <summary>The text shown above the step area.</summary>
        string StepDescription { get; }

        /// <summary>The user pressed Next.</summary>
        void Next();

        /// <summary>The user pressed Previous.</summary>
        void Previous();

        /// <summary>The user cancelled the wizard (Cancel or closing the window) on this step.</summary>
        void Cancel();
    }
}
