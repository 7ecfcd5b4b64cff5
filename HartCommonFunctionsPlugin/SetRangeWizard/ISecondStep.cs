using System;

namespace HartCommonFunctionsPlugin.SetRangeWizard
{
    /// <summary>
    /// Shows the applied value (PV, current, percent of range) and sets it as the lower or upper
    /// range value.
    /// </summary>
    public interface ISecondStep
    {
        string PV { set; }
        string PVUnit { set; }
        string Current { set; }
        string PercentRange { set; }
        string BtnSetText { set; }
        string Description { set; }
        event EventHandler SetValuesClicked;
    }
}
