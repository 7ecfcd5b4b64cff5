using System;
using System.Windows.Forms;

namespace CommonWizard
{
    /// <summary>
    /// The wizard window: a step area, a step description and the Previous / Next / Cancel
    /// buttons.
    /// </summary>
    public interface IWizardView
    {
        event EventHandler NextClicked;

        event EventHandler PreviousClicked;

        /// <summary>Raised when the user cancels (Cancel, Esc or closing the window).</summary>
        event EventHandler Cancelled;

        string Title { set; }

        bool ButtonNextEnabled { set; }

        bool ButtonPreviousEnabled { set; }

        string ButtonNextText { set; }

        bool ButtonsEnabled { set; }

        void SetGui(Control gui);

        void SetStepDescription(string description);

        /// <summary>Closes the window with DialogResult.OK.</summary>
        void Finish();
    }
}
