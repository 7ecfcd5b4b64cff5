using System;

namespace HartCommonFunctionsPlugin.SetPVZeroWizard
{
    /// <summary>
    /// Shows PV and its unit and sets PV to zero (command 43).
    /// </summary>
    public interface IFirstStep
    {
        string PV { set; }
        string PVUnitCode { set; }
        bool SetButtonEnabled { set; }
        event EventHandler SetPVZeroClicked;
    }
}
