/*
 * Collects device settings through the IPluginView setters and turns them into a report section
 * without showing any form. Each value and label setter only stores its argument in a private
 * field. ExportSection later reads those fields in a fixed order and pairs each label with a key,
 * a display value and a raw value. It also folds the error booleans into one AlarmConfigFlags
 * value and wraps everything in a ReportSection. Nothing is cached between exports, so each export
 * reflects whatever the setters stored most recently.
 */
using System;
using System.Collections.Generic;
using InterfacesLib;
using Mpc5CommandsLib;
using MpcCommandsLib;
using CommonControls;
using ConvertersLib;
using System.Drawing;
using APC2kAlwDevicePlugin.Properties;
using CommonsLib;
using System.Windows.Forms;

namespace APC2kAlwDevicePlugin
{
    /// <summary>
    /// Implements IPluginView without a visible form: setters only record values into fields, and
    /// ExportSection turns those fields into a report section. The Changed, Invalid and visibility
    /// setters are empty because nothing here is displayed.
    /// </summary>
    public class ReportGeneratorProxy : IPluginView
    {
        public IMPC5Device device = null;
        /// <summary>
        /// Value fields hold strings exactly as the setters passed them. Only the tag and the
        /// product code are altered on export, by stripping NUL characters from their display text.
        /// </summary>
        private string longTag;
        private string startPointRad;
        private string productCode;
        private string pressureTo;
        private string pressureToUnit;
        private string temperatureFrom;
        private string temperatureFromUnit;
        private string temperatureTo;
        private string temperatureToUnit;
        private string currentMode;
        private string alarmCurrent;
        private string outputMode;
        /// <summary>
        /// These booleans start as false, so an error that is never set adds nothing to the alarm
        /// flags.
        /// </summary>
        private bool adcDynError;
        private bool adcError;
        private bool eepromError;
        private bool oscillatorError;
        private bool hartError;
        private bool ds33Error;
        private bool outOfRangeError;
        private string filtration;
        private string tabLabel;
        /// <summary>
        /// Label fields hold the caption text placed beside each value in the report. An unset
        /// label reaches ReportElement as null.
        /// </summary>
        private string lblLongTag;
        private string lblStartPointRad;
        private string lblProductCode;
        private string lblPressure;
        private string lblTemperature;
        private string lblFiltration;
        private string lblCurrentMode;
        private string lblAlarmCurrent;
        private string lblAdcError;
        private string lblEepromError;
        private string lblOscillatorError;
        /// <summary>
        /// lblFrom and lblTo are joined into both the pressure text and the temperature text with
        /// string +. If either is unset, it adds an empty string there rather than throwing.
        /// </summary>
        private string lblFrom;
        private string lblTo;
        private string lblOutputMode;

        /// <summary>
        /// The three trim flags are readonly and initialised to false, so the Undo*Trim getters
        /// return false every time.
        /// </summary>
        private readonly bool undoAnalogOutputTrim = false;
        private readonly bool undoSensorTrim = false;
        private readonly bool undoZeroTrim = false;

        /// <summary>
        /// pressureFrom and pressureFromUnit feed only the display text of the pressure element,
        /// not its raw value.
        /// </summary>
        private string pressureFrom;
        private string pressureFromUnit;
        /// <summary>
        /// Each revision string is written to the report as both its display value and its raw
        /// value.
        /// </summary>
        private string cPUHardwareRevision;
        private string cPUSoftwareRevision;
        private string masterSoftwareRevision;
        private string slaveSoftwareRevision;
        private string adcHardwareRevision;
        private string hartSoftwareRevision;

        private string lblPressureFrom;
        private string lblPressureTo;
        private string lblTemperatureFrom;
        private string lblTemperatureTo;
        private string lblCPUHardwareRevision;
        private string lblCPUSoftwareRevision;
        private string lblMasterSoftwareRevision;
        private string lblSlaveSoftwareRevision;
        private string lblAdcHardwareRevision;
        private string lblHartSoftwareRevision;
        private string lblDs33Error;
        private string lblOutOfRangeError;

        /// <summary>
        /// Builds the report elements from whatever the setters last stored. Values are not read
        /// from the device here, so every setter must have run before this is called.
        /// </summary>
        public ReportSection ExportSection()
        {
            // Elements are added in the same order they will appear in the section. The alarm
            // element and the alarm current are always last.
            List<ReportElement> reports = new List<ReportElement>();
            // If any step throws, the message box is shown and the section is still returned,
            // holding only the elements added before the failure. A null longTag or productCode
            // throws at its Replace, so the section then ends early.
            try
            {
                // The tag is shown with embedded NUL characters removed, but the last argument
                // keeps the raw string, NULs included.
                reports.Add(new ReportElement(lblLongTag, "LongTag", longTag.Replace("\0", ""), longTag));
                // The start point is kept as text and is not passed through Replace, so a null
                // here does not throw at this step.
                reports.Add(new ReportElement(lblStartPointRad, "StartPointRad", startPointRad, startPointRad));
                reports.Add(new ReportElement(lblProductCode, "ProductCode", productCode.Replace("\0", ""), productCode));
                // Pressure is shown with both limits; the stored value stays the upper limit.
                reports.Add(new ReportElement(lblPressure, "PressureTo", lblFrom + " " + pressureFrom + " " + pressureFromUnit + " " +
                    lblTo + " " + pressureTo + " " + pressureToUnit, pressureTo));
                // The raw value joins both temperature limits with ';'. For example, "-40" and
                // "85" give "-40;85", so a reader of the report must split on ';'.
                reports.Add(new ReportElement(lblTemperature, "TemperatureFrom", lblFrom + " " + temperatureFrom + " " + temperatureFromUnit + " " + lblTo + " " + temperatureTo + " " + temperatureToUnit, 
                    temperatureFrom + ";" + temperatureTo));
                // The revision elements follow in a fixed order: CPU hardware, CPU software, ADC
                // hardware, HART software, then master and slave software.
                reports.Add(new ReportElement(lblCPUHardwareRevision, "CPUHardwareRevision", cPUHardwareRevision, cPUHardwareRevision));
                reports.Add(new ReportElement(lblCPUSoftwareRevision, "CPUSoftwareRevision", cPUSoftwareRevision, cPUSoftwareRevision));
                reports.Add(new ReportElement(lblAdcHardwareRevision, "ADCHardwareRevision", adcHardwareRevision, adcHardwareRevision));
                reports.Add(new ReportElement(lblHartSoftwareRevision, "HartSoftwareRevision", hartSoftwareRevision, hartSoftwareRevision));
                reports.Add(new ReportElement(lblMasterSoftwareRevision, "MasterSoftwareRevision", masterSoftwareRevision, masterSoftwareRevision));
                reports.Add(new ReportElement(lblSlaveSoftwareRevision, "SlaveSoftwareRevision", slaveSoftwareRevision, slaveSoftwareRevision));
                // The output mode, filtration and dynamic ADC error are stored but not exported.
                reports.Add(new ReportElement(lblCurrentMode, "CurrentMode", currentMode, currentMode));

                // Each boolean error adds one flag to the set. If no flag is set the value stays
                // 0, and GetFlagsNames receives an empty set.
                AlarmConfigFlags flags = 0;
                // For example, if adcError and hartError are true and the rest are false, flags
                // ends as ADC7794_ERROR | HART_MODEM_ERROR. The alarm element then lists those two
                // names.
                if (adcError)
                {
                    flags |= AlarmConfigFlags.ADC7794_ERROR;
                }
                if (eepromError)
                {
                    flags |= AlarmConfigFlags.EEPROM_ERROR;
                }
                if (oscillatorError)
                {
                    flags |= AlarmConfigFlags.OSCILLATOR_ERROR;
                }
                if (hartError)
                {
                    flags |= AlarmConfigFlags.HART_MODEM_ERROR;
                }
                // ds33Error adds DS33_ERROR. Like the others, it is ORed in, so the order of these
                // checks does not change the result.
                if (ds33Error)
                {
                    flags |= AlarmConfigFlags.DS33_ERROR;
                }
                // The out-of-range flag maps to ANALOG_OUTPUT_ERROR, whose resource text reads
                // "Out Of Range Error".
                if (outOfRangeError)
                {
                    flags |= AlarmConfigFlags.ANALOG_OUTPUT_ERROR;
                }
                // Flag names are looked up in this plugin's ResourceManager. Any AlarmConfigFlags
                // member that can be set here therefore needs a resource string with the same
                // name.
                reports.Add(new ReportElement(Resource.Alarms, "Alarm", ConvertersLib.Enum.GetFlagsNames(typeof(AlarmConfigFlags), flags, Resource.ResourceManager)));
                // This element uses the three-argument ReportElement constructor, so no separate
                // raw value is passed, unlike the elements above.
                reports.Add(new ReportElement(lblAlarmCurrent, "AlarmCurrent", alarmCurrent));
            }
            catch (Exception)
            {
                // The product name is appended directly to the ConfigFailed text, with no
                // separator added here.
                MessageGenerator.DisplayMessage(Resource.ConfigFailed + "APC2000ALW", Resource.ConfigFailedLabel, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // The section is always returned, even after a failure, under the label set through
            // TabLabel.
            return new ReportSection(tabLabel, "APC2000ALW Device", reports);
        }

        /// <summary>
        /// Both arguments are converted to int, so an enum whose values do not fit in Int32 would
        /// throw in Convert.ToInt32.
        /// </summary>
        private bool IsFlagSet(System.Enum value, System.Enum mask)
        {
            int iValue = Convert.ToInt32(value);
            int iMask = Convert.ToInt32(mask);
            // The result is true when value and mask share at least one bit. For example, value 6
            // with mask 4 gives true, and with mask 8 gives false.
            return (iValue & iMask) != 0;
        }

        #region IPluginView

        #region Properties

        /// <summary>
        /// Most value properties are write-only. The argument is kept as given until ExportSection
        /// reads it.
        /// </summary>
        public string LongTag
        {
            set { this.longTag = value; }
        }

        public string StartPointRad
        {
            set { this.startPointRad = value; }
        }

        public string ProductCode
        {
            set { this.productCode = value; }
        }

        public string PressureTo
        {
            set { this.pressureTo = value; }
        }

        public string PressureToUnit
        {
            set { this.pressureToUnit = value; }
        }

        public string TemperatureFrom
        {
            set { this.temperatureFrom = value; }
        }

        public string TemperatureFromUnit
        {
            set { this.temperatureFromUnit = value; }
        }

        public string TemperatureTo
        {
            set { this.temperatureTo = value; }
        }

        public string TemperatureToUnit
        {
            set { this.temperatureToUnit = value; }
        }

        /// <summary>
        /// The mode, alarm-current and error properties also have getters. These return the last
        /// stored value, or null or false before any set.
        /// </summary>
        public string CurrentMode
        {
            set { this.currentMode = value; }
            get { return currentMode; }
        }

        public string AlarmCurrent
        {
            set { this.alarmCurrent = value; }
            get { return alarmCurrent; }
        }

        public string OutputMode
        {
            set { this.outputMode = value; }
            get { return outputMode; }
        }

        public bool AdcDynError
        {
            set { this.adcDynError = value; }
            get { return adcDynError; }
        }

        public bool AdcError
        {
            set { this.adcError = value; }
            get { return adcError; }
        }

        public bool EepromError
        {
            set { this.eepromError = value; }
            get { return eepromError; }
        }

        public bool OscillatorError
        {
            set { this.oscillatorError = value; }
            get { return oscillatorError; }
        }

        /// <summary>
        /// Setters with empty bodies accept the assignment and drop it. With no getter, there is
        /// nothing to read back.
        /// </summary>
        public bool StartPointRadChanged
        {
            set { }
        }

        public bool OutOfRangeError
        {
            set { this.outOfRangeError = value; }
            get { return outOfRangeError; }
        }

        /// <summary>
        /// Nothing in this class raises this event or the other change events, so handlers attached
        /// here are not called by this class.
        /// </summary>
        public event EventHandler<CommonControls.ObjectEventArgs> OutputModeChange;

        public bool LongTagChanged
        {
            set { }
        }
        public event EventHandler<TextEventArgs> LongTagChange;

        public bool CurrentModeChanged
        {
            set { }
        }

        public bool AlarmCurrentChanged
        {
            set { }
        }

        public bool AdcDynErrorChanged
        {
            set { }
        }

        public bool AdcErrorChanged
        {
            set { }
        }

        public bool EepromErrorChanged
        {
            set { }
        }

        public bool OscillatorErrorChanged
        {
            set { }
        }

        public event EventHandler<ObjectEventArgs> CurrentModeChange;

        public event EventHandler<ObjectEventArgs> AlarmCurrentChange;

        public event EventHandler<ObjectEventArgs> AdcDynErrorChange;

        public event EventHandler<ObjectEventArgs> AdcErrorChange;

        public event EventHandler<ObjectEventArgs> EepromErrorChange;

        public event EventHandler<ObjectEventArgs> OscillatorErrorChange;

        public bool OutputModeChanged
        {
            set { }
        }

        public bool OutOfRangeErrorChanged
        {
            set { }
        }

        public bool StartPointRadInvalid
        {
            set { }
        }

        public bool LongTagInvalid
        {
            set { }
        }

        /// <summary>
        /// This class has no code that raises this event.
        /// </summary>
        public event EventHandler ReturnToFactorySettingsClicked;

        /// <summary>
        /// This always returns the readonly false field, so code reading it through IPluginView
        /// never sees an undo request.
        /// </summary>
        public bool UndoZeroTrim
        {
            get { return undoZeroTrim; }
        }

        public bool UndoSensorTrim
        {
            get { return undoSensorTrim; }
        }

        public bool UndoAnalogOutputTrim
        {
            get { return undoAnalogOutputTrim; }
        }

        public bool FiltrationInvalid
        {
            set { }
        }

        public bool FiltrationChanged
        {
            set { }
        }

        /// <summary>
        /// The byte is stored as two uppercase hex digits. For example, 10 becomes "0A" and 255
        /// becomes "FF".
        /// </summary>
        byte IPluginView.Filtration
        {
            // This is an explicit interface implementation. A caller holding an IPluginView passes
            // a byte, which is then routed through the public string Filtration setter below. A
            // caller holding a ReportGeneratorProxy sees only the string property.
            set { this.Filtration = value.ToString("X2"); }
        }

        public bool DisplayFiltrationTrackBar
        {
            set { }
        }

        /// <summary>
        /// This auto-property has a private getter, so outside code can set it but only this class
        /// could read it.
        /// </summary>
        public bool OutOfRangeErrorVisible { private get; set; }

        public event EventHandler<ObjectEventArgs> FiltrationChange;

        public event EventHandler LinkLabelClicked;

        /// <summary>
        /// Unlike the empty setters, these auto-properties keep their values and can be read back.
        /// </summary>
        public bool LinkLabelVisible { get; set; }

        public string ProductIdLink { get; set; }

        /// <summary>
        /// This stores hex text when called from the byte setter above, or any string given
        /// directly.
        /// </summary>
        public string Filtration
        {
            set { this.filtration = value; }
        }

        #endregion

        #region Label Properties

        /// <summary>
        /// The stored value becomes the title of the section returned by ExportSection. If it was
        /// never set, null is passed there.
        /// </summary>
        public string TabLabel
        {
            set { this.tabLabel = value; }
        }

        /// <summary>
        /// The icon is discarded because this class has no form to show it on.
        /// </summary>
        public Image Icon
        {
            set { }
        }

        public string LblLongTag
        {
            set { this.lblLongTag = value; }
        }

        public string LblStartPointRad
        {
            set { this.lblStartPointRad = value; }
        }

        public string LblProductCode
        {
            set { this.lblProductCode = value; }
        }

        public string LblPressure
        {
            set { this.lblPressure = value; }
        }

        public string LblTemperature
        {
            set { this.lblTemperature = value; }
        }

        public string LblFiltration
        {
            set { this.lblFiltration = value; }
        }

        public string LblCurrentMode
        {
            set { this.lblCurrentMode = value; }
        }

        public string LblAlarmCurrent
        {
            set { this.lblAlarmCurrent = value; }
        }

        /// <summary>
        /// Unlike the other label setters, this one discards its value. The HART error appears in
        /// the report only by name among the alarm flags.
        /// </summary>
        public string LblHartError
        {
            set { }
        }

        public string LblAdcError
        {
            set { this.lblAdcError = value; }
        }

        public string LblEepromError
        {
            set { this.lblEepromError = value; }
        }

        public string LblOscillatorError
        {
            set { this.lblOscillatorError = value; }
        }

        /// <summary>
        /// For example, with lblFrom "from", lblTo "to", pressureFrom "0", pressureTo "10" and both
        /// units "bar", the pressure text becomes "from 0 bar to 10 bar".
        /// </summary>
        public string LblFrom
        {
            set { this.lblFrom = value; }
        }

        public string LblTo
        {
            set { this.lblTo = value; }
        }

        public string LblOutOfRangeError
        {
            set { this.lblOutOfRangeError = value; }
        }

        /// <summary>
        /// This is used only in the pressure element's display text. The raw value of that element
        /// is pressureTo alone.
        /// </summary>
        public string PressureFrom
        {
            set { this.pressureFrom = value; }
        }

        public string PressureFromUnit
        {
            set { this.pressureFromUnit = value; }
        }

        /// <summary>
        /// Each revision setter stores text that is reported unchanged, with no trimming or NUL
        /// removal.
        /// </summary>
        public string CPUHardwareRevision
        {
            set { this.cPUHardwareRevision = value; }
        }

        public string CPUSoftwareRevision
        {
            set { this.cPUSoftwareRevision = value; }
        }

        public string MasterSoftwareRevision
        {
            set { this.masterSoftwareRevision = value; }
        }

        public string SlaveSoftwareRevision
        {
            set { this.slaveSoftwareRevision = value; }
        }

        public string AdcHardwareRevision
        {
            set { this.adcHardwareRevision = value; }
        }

        public string HartSoftwareRevision
        {
            set { this.hartSoftwareRevision = value; }
        }

        /// <summary>
        /// When true, this adds HART_MODEM_ERROR to the exported alarm flags.
        /// </summary>
        public bool HartError
        {
            set { this.hartError = value; }
            get { return hartError; }
        }

        /// <summary>
        /// When true, this adds DS33_ERROR to the exported alarm flags.
        /// </summary>
        public bool Ds33Error
        {
            set { this.ds33Error = value; }
            get { return ds33Error; }
        }

        public bool HartErrorChanged
        {
            set { }
        }

        public bool Ds33ErrorChanged
        {
            set { }
        }

        public event EventHandler<ObjectEventArgs> HartErrorChange;

        public event EventHandler<ObjectEventArgs> Ds33ErrorChange;

        public event EventHandler<ObjectEventArgs> OutOfRangeErrorChange;

        public string LblPressureFrom
        {
            set { this.lblPressureFrom = value; }
        }

        public string LblPressureTo
        {
            set { this.lblPressureTo = value; }
        }

        public string LblTemperatureFrom
        {
            set { this.lblTemperatureFrom = value; }
        }

        public string LblTemperatureTo
        {
            set { this.lblTemperatureTo = value; }
        }

        public string LblCPUHardwareRevision
        {
            set { this.lblCPUHardwareRevision = value; }
        }

        public string LblCPUSoftwareRevision
        {
            set { this.lblCPUSoftwareRevision = value; }
        }

        public string LblMasterSoftwareRevision
        {
            set { this.lblMasterSoftwareRevision = value; }
        }

        public string LblSlaveSoftwareRevision
        {
            set { this.lblSlaveSoftwareRevision = value; }
        }

        public string LblAdcHardwareRevision
        {
            set { this.lblAdcHardwareRevision = value; }
        }

        public string LblHartSoftwareRevision
        {
            set { this.lblHartSoftwareRevision = value; }
        }

        /// <summary>
        /// This stores the DS33 caption. The exported alarm element takes its text from the flag
        /// names rather than from this label.
        /// </summary>
        public string LblDs33Error
        {
            set { this.lblDs33Error = value; }
        }

        #endregion

        #region Action Registration

        /// <summary>
        /// The read and write button events are declared to satisfy IPluginView. This class
        /// contains no code that raises them.
        /// </summary>
        public event EventHandler OnReadBtnClicked;

        public event EventHandler OnWriteBtnClicked;

        #endregion

        #region Button and Label Visibility

        /// <summary>
        /// This class has no buttons, so enablement changes are accepted and ignored.
        /// </summary>
        public bool BtnWriteEnabled
        {
            set { }
        }

        public bool BtnReadEnabled
        {
            set { }
        }

        /// <summary>
        /// This stores the output-mode caption. The output-mode value itself is not among the
        /// exported elements.
        /// </summary>
        public string LblOutputMode
        {
            set { this.lblOutputMode = value; }
        }

        public bool OutputModeVisible
        {
            set { }
        }

        #endregion

        #endregion

    }
}
