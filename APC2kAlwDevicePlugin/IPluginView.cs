/*
 * Declares what a view must provide so the rest of the program can show device readings, let the
 * user edit settings and hear about user actions. Values flow in through write-only properties,
 * and edited settings are read back through get/set properties. User actions flow out through
 * events. Most editable settings have a matching set of members: a value property, a Changed flag,
 * a change event and an Lbl caption.
 */
using System;
using System.Windows.Forms;
using CommonControls;

namespace APC2kAlwDevicePlugin
{
    public interface IPluginView
    {
        /// <summary>
        /// These fields are write-only because they only take identification and range data for
        /// display, and the interface gives no way to read them back.
        /// </summary>
        string LongTag { set; }
        string ProductCode { set; }
        string PressureFrom { set; }
        string PressureFromUnit { set; }
        string PressureTo { set;  }
        string PressureToUnit { set; }
        string TemperatureFrom { set; }
        string TemperatureFromUnit { set; }
        string TemperatureTo { set; }
        string TemperatureToUnit { set; }
        string CPUHardwareRevision { set; }
        string CPUSoftwareRevision { set; }
        string MasterSoftwareRevision { set; }
        string SlaveSoftwareRevision { set; }
        string AdcHardwareRevision { set; }
        string HartSoftwareRevision { set; }
        /// <summary>
        /// These are readable as well as writable, so the current choice in the view can be read
        /// back after the user edits it.
        /// </summary>
        string CurrentMode { get; set; }
        string AlarmCurrent { get; set; }
        bool HartError { get; set; }
        bool AdcError { get; set; }
        bool EepromError { get; set; }
        bool OscillatorError { get; set; }
        bool Ds33Error { get; set; }
        /// <summary>
        /// Each Changed flag is write-only and sits beside an editable value of the same prefix, so
        /// an implementation can mark that value as differing.
        /// </summary>
        bool LongTagChanged { set; }
        bool CurrentModeChanged { set; }
        bool AlarmCurrentChanged { set; }
        bool HartErrorChanged { set; }
        bool AdcErrorChanged { set; }
        bool EepromErrorChanged { set; }
        bool OscillatorErrorChanged { set; }
        bool Ds33ErrorChanged { set; }
        /// <summary>
        /// LongTag reports its edits with TextEventArgs, while the other settings use
        /// ObjectEventArgs.
        /// </summary>
        event EventHandler<TextEventArgs> LongTagChange;
        event EventHandler<ObjectEventArgs> CurrentModeChange;
        event EventHandler<ObjectEventArgs> AlarmCurrentChange;
        event EventHandler<ObjectEventArgs> HartErrorChange;
        event EventHandler<ObjectEventArgs> AdcErrorChange;
        event EventHandler<ObjectEventArgs> EepromErrorChange;
        event EventHandler<ObjectEventArgs> OscillatorErrorChange;
        event EventHandler<ObjectEventArgs> Ds33ErrorChange;
        event EventHandler OnReadBtnClicked;
        event EventHandler OnWriteBtnClicked;
        /// <summary>
        /// LongTagInvalid and FiltrationInvalid are write-only, so the implementation only shows a
        /// validity state it is given.
        /// </summary>
        bool LongTagInvalid { set; }
        /// <summary>
        /// These undo options are get-only, so the view only exposes the user's current choices
        /// here.
        /// </summary>
        bool UndoZeroTrim { get; }
        bool UndoSensorTrim { get; }
        bool UndoAnalogOutputTrim { get; }
        bool BtnReadEnabled { set; }
        bool BtnWriteEnabled { set; }
        event EventHandler ReturnToFactorySettingsClicked;
        /// <summary>
        /// The Lbl members set caption text only and are separate from the value properties with
        /// the same suffix.
        /// </summary>
        string LblLongTag { set; }
        string LblProductCode { set; }
        string LblPressure { set; }
        string LblPressureFrom { set; }
        string LblPressureTo { set; }
        string LblTemperature { set; }
        string LblTemperatureFrom { set; }
        string LblTemperatureTo { set; }
        string LblCPUHardwareRevision { set; }
        string LblCPUSoftwareRevision { set; }
        string LblMasterSoftwareRevision { set; }
        string LblSlaveSoftwareRevision { set; }
        string LblAdcHardwareRevision { set; }
        string LblHartSoftwareRevision { set; }
        string LblCurrentMode { set; }
        string LblAlarmCurrent { set; }
        string LblHartError { set; }
        string LblAdcError { set; }
        string LblEepromError { set; }
        string LblOscillatorError { set; }
        string LblDs33Error { set; }
        string LblTo { set; }
        string LblFrom { set; }
        string OutputMode { set; }
        string LblOutputMode { set; }
        bool OutputModeChanged { set; }
        /// <summary>
        /// OutputModeVisible and OutOfRangeErrorVisible let an implementation hide these settings
        /// entirely.
        /// </summary>
        bool OutputModeVisible { set; }
        event EventHandler<ObjectEventArgs> OutputModeChange;
        string LblOutOfRangeError { set; }
        bool OutOfRangeError { get; set; }
        bool OutOfRangeErrorChanged { set; }
        bool OutOfRangeErrorVisible { set; }
        event EventHandler<ObjectEventArgs> OutOfRangeErrorChange;
        string LblFiltration { set; }
        bool FiltrationInvalid {set;}
        bool FiltrationChanged { set; }
        event EventHandler<ObjectEventArgs> FiltrationChange;
        /// <summary>
        /// Filtration is set as a byte, while its change is reported through ObjectEventArgs.
        /// </summary>
        byte Filtration { set; }
        bool DisplayFiltrationTrackBar { set; }
        event EventHandler LinkLabelClicked;
        /// <summary>
        /// LinkLabelVisible and ProductIdLink are readable as well as writable, unlike most display
        /// members.
        /// </summary>
        bool LinkLabelVisible { get; set; }
        string ProductIdLink { get; set; }
    }
}
