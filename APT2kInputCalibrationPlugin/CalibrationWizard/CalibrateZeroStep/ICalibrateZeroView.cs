/*
 * View contract for the zero step, with the same shape as the gain step's: write-only display
 * setters, a readable and writable new value, and events for edits, load and the write click.
 */
using System;
using CommonControls;

namespace APT2kInputCalibrationPlugin.CalibrationWizard.CalibrateZeroStep
{
    public interface ICalibrateZeroView
    {
        bool NewPvValueInvalid { set; }
        bool NewPvValueChanged { set; }
        String NewPvValue { get; set; }
        String CurrentPvValue { set; }
        string CurrentPvUnitCode { set; }
        bool SetOperationEnabled { set; }
        event EventHandler OnBtnWriteNewPvValueClicked;
        event EventHandler<TextEventArgs> NewPvValueChange;
        event EventHandler OnLoad;
    }
}
