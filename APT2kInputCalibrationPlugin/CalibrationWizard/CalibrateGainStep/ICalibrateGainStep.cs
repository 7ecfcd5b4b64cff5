/*
 * Contract between the gain presenter and its view: mostly write-only setters the presenter uses
 * to update the display, a readable and writable new value, and events for text edits, load and
 * the write click.
 */
using System;
using CommonControls;

namespace APT2kInputCalibrationPlugin.CalibrationWizard.CalibrateGainStep
{
    public interface ICalibrateGainStep
    {
        bool NewPvValueInvalid { set; }
        bool NewPvValueChanged { set; }
        String NewPvValue { get; set; }
        String CurrentPvValue{set;}
        string CurrentPvUnitCode { set; }
        bool SetOperationEnabled{set;}
        event EventHandler OnBtnWriteNewPvValueClicked;
        event EventHandler<TextEventArgs> NewPvValueChange;
        event EventHandler OnLoad;
    }
}
