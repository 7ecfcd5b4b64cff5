/*
 * Event data holding a primary-variable value and unit; WizardLogic's unit-change event fills only
 * the unit.
 */
namespace APT2kInputCalibrationPlugin.CalibrationWizard
{
    using System;

    using HartUniversalCommandsLib;

    public class PrimaryVariableEventArgs : EventArgs
    {
        public float PrimaryVariable { get; set; }

        public UnitsCodes PvUnitCode { get; set; }
    }
}
