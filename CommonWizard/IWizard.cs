namespace CommonWizard
{
    /// <summary>
    /// The wizard as its steps see it.
    /// </summary>
    public interface IWizard
    {
        bool ButtonNextEnabled { set; }

        bool ButtonPreviousEnabled { set; }

        string ButtonNextText { set; }

        /// <summary>False blocks the buttons (for example while a command runs).</summary>
        bool WizardEnabled { set; }

        string WizardTitle { set; }

        /// <summary>Shows <paramref name="step"/> in place of the current step.</summary>
        void SetStep(IStep step);

        /// <summary>Closes the wizard as finished (its dialog result is OK).</summary>
        void EndWizard();
    }
}
