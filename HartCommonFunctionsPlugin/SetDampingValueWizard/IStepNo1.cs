using System;
using CommonControls;

namespace HartCommonFunctionsPlugin.SetDampingValueWizard
{
    /// <summary>
    /// Shows the damping value of the device and takes the new one.
    /// </summary>
    public interface IStepNo1
    {
        string CurrentDampingValue { set; }
        event EventHandler<TextEventArgs> ProvidedDampingValueChanged;
        bool ProvidedDampingValueIsValid { set; }
        event EventHandler BtnSetDampingValueClicked;
    }
}
