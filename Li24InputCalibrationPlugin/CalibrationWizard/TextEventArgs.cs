/*
 * Event data that carries a primary variable value and its unit code.
 */
using System;
using HartUniversalCommandsLib;

namespace Li24InputCalibrationPlugin.CalibrationWizard
{
    public class PrimaryVariableEventArgs : EventArgs
    {
        #region Properties

        public Single PrimaryVariable { get; set; }

        public UnitsCodes PvUnitCode { get; set; }

        #endregion
    }
}
