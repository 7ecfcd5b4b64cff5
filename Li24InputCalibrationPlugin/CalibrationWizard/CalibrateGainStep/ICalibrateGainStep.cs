/*
 * Defines what the gain calibration view offers its presenter. The presenter pushes the current
 * and new PV values, their units and the validity and enabled flags through set-only properties.
 * It reads the entered value back as raw text and reacts to the write, text-change, unit-change
 * and load events.
 */
using System;
using CommonControls;

namespace Li24InputCalibrationPlugin.CalibrationWizard.CalibrateGainStep
{
    public interface ICalibrateGainStep
    {
        // Properties
        bool NewPvValueInvalid { set; } 
        bool NewPvValueChanged { set; }  
        string NewPvValue { get; }
        string NewPvValueUnitCode { set; } 
        string CurrentPvValue { set; } 
        string CurrentPvUnitCode { set; }
        bool SetOperationEnabled { set; } 

        // Methods
        void SetDataSource(LookUpDataSet lookUpDataSet);

        // Events
        event EventHandler OnBtnWriteNewPvValueClicked;
        event EventHandler<TextEventArgs> NewPvValueChange;
        event EventHandler<ObjectEventArgs> NewPvUnitCodeChange;
        event EventHandler OnLoad;
    }
}
