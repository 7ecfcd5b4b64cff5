/*
 * Declares the contract for a device-settings view, made only of properties and events. Set-only
 * members let a caller push device values, labels, flags, an icon and enabled or visible states
 * into the view without reading them back. Members with getters, such as the mode, alarm current,
 * error flags and the undo checkboxes, can also be read back. Events report user edits and clicks
 * on the read, write and factory-settings buttons.
 */
using System;

namespace APC2kDevicePlugin
{
    public interface IPluginView
    {
        string LongTag { set; }
        string ProductCode { set; }
        string PressureFrom { set; }
        string PressureFromUnit { set; }
        string PressureTo { set; }
        string PressureToUnit { set; }
        string TemperatureFrom { set; }
        string TemperatureFromUnit { set; }
        string TemperatureTo { set; }
        string TemperatureToUnit { set; }

        /// <summary>
        /// Unlike the set-only values above, these members also have getters, so the view's current
        /// values can be read back.
        /// </summary>
        string CurrentMode { get; set; }
        string AlarmCurrent { get; set; }
        bool AdcDynError { get; set; }
        bool AdcError { get; set; }
        bool EepromError { get; set; }
        bool OscillatorError { get; set; }
        bool HartError { get; set; }
        bool HartErrorEnabled { get; set; }
        bool LongTagChanged { set; }
        bool CurrentModeChanged { set; }
        bool AlarmCurrentChanged { set; }
        bool AdcDynErrorChanged { set; }
        bool AdcErrorChanged { set; }
        bool EepromErrorChanged { set; }
        bool OscillatorErrorChanged { set; }
        bool HartModemErrorChanged { set; }

        /// <summary>
        /// Set-only string arrays, named after the string-valued CurrentMode and AlarmCurrent
        /// members.
        /// </summary>
        string[] CurrentModeDataSet { set; }
        string[] AlarmCurrentDataSet { set; }

        /// <summary>
        /// Only LongTagChange uses TextEventArgs; the other value-change events below use
        /// ObjectEventArgs.
        /// </summary>
        event EventHandler<CommonControls.TextEventArgs> LongTagChange;
        event EventHandler<CommonControls.ObjectEventArgs> FiltrationChange;
        event EventHandler<CommonControls.ObjectEventArgs> CurrentModeChange;
        event EventHandler<CommonControls.ObjectEventArgs> AlarmCurrentChange;
        event EventHandler<CommonControls.ObjectEventArgs> AdcDynErrorChange;
        event EventHandler<CommonControls.ObjectEventArgs> AdcErrorChange;
        event EventHandler<CommonControls.ObjectEventArgs> EepromErrorChange;
        event EventHandler<CommonControls.ObjectEventArgs> OscillatorErrorChange;
        event EventHandler<CommonControls.ObjectEventArgs> HartErrorChange;
        event EventHandler OnReadBtnClicked;
        event EventHandler OnWriteBtnClicked;
        bool LongTagInvalid { set; }

        event EventHandler ReturnToFactorySettingsClicked;

        #region Labels
        string LblLongTag { set; }
        string LblProductCode { set; }
        string LblPressure { set; }
        string LblTemperature { set; }
        string LblFiltration { set; }
        string LblCurrentMode { set; }
        string LblAlarmCurrent { set; }
        string LblAdcError { set; }
        string LblAdcDynError { set; }
        string LblEepromError { set; }
        string LblOscillatorError { set; }
        string LblFrom { set; }
        string LblTo { set; }
        #endregion

        #region Checkboxes
        /// <summary>
        /// Get-only: the caller can read these checkbox states but cannot set them through this
        /// interface.
        /// </summary>
        bool UndoZeroTrim { get; }
        bool UndoSensorTrim { get; }
        bool UndoAnalogOutputTrim { get; }
        #endregion

        bool FiltrationInvalid { set; }
        bool FiltrationChanged { set; }
        /// <summary>
        /// Set-only byte, so values run from 0 to 255, and the interface has no getter for the
        /// current filtration value.
        /// </summary>
        byte Filtration { set; }
        bool DisplayFiltrationTrackBar { set; }
        bool FiltrationControlVisible { set; }
        System.Drawing.Image Icon { set; }

        bool BtnWriteEnabled { set; }
        bool BtnReadEnabled { set; }

        /// <summary>
        /// Among the visibility flags, this is the only one with a getter.
        /// </summary>
        bool AnalogOutputConfigVisible { get; set; }
    }
}
