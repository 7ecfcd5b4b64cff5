using System;

namespace HartCommonFunctionsPlugin
{
    /// <summary>
    /// The common functions tab: one button for each wizard and device function.
    /// </summary>
    public interface IPluginView
    {
        event EventHandler SetFixedCurrentWizardClicked;
        event EventHandler TrimDacWizardClicked;
        event EventHandler ResetClicked;
        event EventHandler ConfigurationChangedFlagResetClicked;
        event EventHandler SetRangeWithAssignedValuesClicked;
        event EventHandler SetPVZeroClicked;
        event EventHandler SetDampingValueClicked;

        bool ControlEnabled { set; }
    }
}
