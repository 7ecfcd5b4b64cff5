using System;
using System.Drawing;
using CommonControls;

namespace HartCommonFunctionsPlugin.FixedCurrentInLineModeWizard
{
    /// <summary>
    /// Sets the fixed loop current and shows the current the device reports.
    /// </summary>
    public interface IStepNo2View
    {
        string CurrentValue { set; }
        event EventHandler<TextEventArgs> CurrentValueChange;
        bool CurrentValueInvalid { set; }
        Image FixedModeImage { set; }
        event EventHandler OnBtnSendClicked;
    }

    /// <summary>
    /// Shows the current the device reports before the fixed current mode is left.
    /// </summary>
    public interface IStepNo3View
    {
        string CurrentValue { set; }
        Image FixedModeImage { set; }
    }
}
