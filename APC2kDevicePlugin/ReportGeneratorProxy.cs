/*
 * Fills a report section with the same values the presenter shows on screen. The presenter's
 * GetReportSection calls InitializeView, which sets the labels and subscribes to the events, then
 * UpdateView, which sets the values, and finally ExportSection. Both earlier calls must run first,
 * because ExportSection only reads fields those setters fill and would otherwise work with nulls.
 * No event is ever raised, so the presenter's edit handlers never run against this object.
 * ExportSection turns the stored labels and values into report elements, in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CommonControls;
using InterfacesLib;
using System.Drawing;
using ConvertersLib;
using MpcCommandsLib;
using CommonsLib;
using System.Windows.Forms;

namespace APC2kDevicePlugin
{
    /// <summary>
    /// Headless IPluginView that collects values into fields so the presenter's update can fill a
    /// report; setters with empty bodies drop state that only matters on screen.
    /// </summary>
    public class ReportGeneratorProxy : IPluginView
    {
        public MpcCommandsLib.IMPCDevice device;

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
        private bool adcDynError;
        private bool adcError;
        private bool eepromError;
        private bool oscillatorError;
        private byte filtration;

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
        private string lblFrom;
        private string lblTo;

        private bool undoAnalogOutputTrim;
        private bool undoSensorTrim;
        private bool undoZeroTrim;

        public string pressureFrom;
        public string pressureFromUnit;
        private bool hartError;
        private bool hartErrorEnabled;
        private string lblAdcDynError;

        /// <summary>
        /// Each element gets a label, a fixed key, a display text and, where given, a stored value.
        /// Elements are added in order, so a failure keeps the ones before it.
        /// </summary>
        public ReportSection ExportSection()
        {
            List<ReportElement> reportElements = new List<ReportElement>();

            try
            {
                // Throws on a null tag or product code, which the catch turns into a warning and a
                // partial section.
                reportElements.Add(new ReportElement(lblLongTag, "LongTag", longTag.Replace("\0",""), longTag));
                reportElements.Add(new ReportElement(lblStartPointRad, "StartPointRad", startPointRad, startPointRad));
                // Null characters are removed only from the display text; the raw product code is
                // kept as the stored value. For example, "ABC\0\0" displays as "ABC".
                reportElements.Add(new ReportElement(lblProductCode, "ProductCode", productCode.Replace("\0",""), productCode));
                // Pressure is shown with both limits; the stored value stays the upper limit.
                reportElements.Add(new ReportElement(lblPressure, "PressureTo", lblFrom + " " + pressureFrom + " " + pressureFromUnit + " " +
                    lblTo + " " + pressureTo + " " + pressureToUnit, pressureTo));
                // The stored value joins both limits with a semicolon. With the presenter's F1
                // formatting, limits of -40 and 85 become "-40.0;85.0".
                reportElements.Add(new ReportElement(lblTemperature, "TemperatureFrom", lblFrom + " " + temperatureFrom + " " + temperatureFromUnit + " " +
                    lblTo + " " + temperatureTo + " " + temperatureToUnit, temperatureFrom + ";" + temperatureTo));
                // The byte goes in as both display and stored value; it stays 0 if the Filtration
                // setter was never called.
                reportElements.Add(new ReportElement(lblFiltration, "Filtration", filtration, filtration));
                reportElements.Add(new ReportElement(lblCurrentMode, "CurrentMode", currentMode, currentMode));
            
                // Each enabled check adds one "- label" line. AppendLine ends every line with a
                // newline, so the text is empty when no check is on and ends with a newline
                // otherwise.
                StringBuilder alarmBuilder = new StringBuilder();

                // The label here is set only by UpdateView and depends on hardware revision, so it
                // stays null if UpdateView skipped a null device.
                if (adcDynError)                       alarmBuilder.AppendLine("- " + lblAdcDynError);
                if (adcError)                          alarmBuilder.AppendLine("- " + lblAdcError);
                if (eepromError)                       alarmBuilder.AppendLine("- " + lblEepromError);
                if (oscillatorError)                   alarmBuilder.AppendLine("- " + lblOscillatorError); 
                // The modem check is listed only where the device supports it and it is switched
                // on.
                if (hartErrorEnabled && hartError) alarmBuilder.AppendLine("- " + ConvertersLib.Enum.GetDescription(AlarmConfigFlags.CtrlModemPresence, Properties.Resource.ResourceManager)); 

                // The alarm list uses the three-argument constructor, so it carries no separate
                // stored value.
                reportElements.Add(new ReportElement(Properties.Resource.Alarms, "Alarm", alarmBuilder.ToString()));

                // Holds the text the presenter chose from the low or high alarm current resource,
                // not a flag.
                reportElements.Add(new ReportElement(lblAlarmCurrent, "AlarmCurrent", alarmCurrent));
            }
            catch (Exception)
            {
                // On failure the elements added so far are still returned with the section.
                MessageGenerator.DisplayMessage(Properties.Resource.ConfigFailed + "APC2000", Properties.Resource.ConfigFailedLabel,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The section title comes from the resources, and the key is fixed, whatever the
            // device type code.
            return new ReportSection(Properties.Resource.TabLabel, "APC2000 Device", reportElements);
        }

        #region IPluginView Members

        /// <summary>
        /// Only setters exist here because the presenter only writes these values and ExportSection
        /// reads the fields directly.
        /// </summary>
        public string LongTag
        {
            set { longTag = value; }
        }

        public string ProductCode
        {
            set { productCode = value; }
        }

        public string PressureTo
        {
            set { pressureTo = value; }
        }

        public string PressureToUnit
        {
            set { pressureToUnit = value; }
        }

        public string TemperatureFrom
        {
            set { temperatureFrom = value; }
        }

        public string TemperatureFromUnit
        {
            set { temperatureFromUnit = value; }
        }

        public string TemperatureTo
        {
            set { temperatureTo = value; }
        }

        public string TemperatureToUnit
        {
            set { temperatureToUnit = value; }
        }

        public string CurrentMode
        {
            get { return currentMode; }
            set { currentMode = value; }
        }

        public string AlarmCurrent
        {
            get { return alarmCurrent; }
            set { alarmCurrent = value; }
        }

        public bool AdcDynError
        {
            get { return adcDynError; }
            set { adcDynError = value; }
        }

        public bool AdcError
        {
            get { return adcError; }
            set { adcError = value; }
        }

        public bool EepromError
        {
            get { return eepromError; }
            set { eepromError = value; }
        }

        public bool OscillatorError
        {
            get { return oscillatorError; }
            set { oscillatorError = value; }
        }

        public bool HartError
        {
            get { return hartError; }
            set { hartError = value; }
        }

        /// <summary>
        /// The presenter sets this to its Mpc3rev6soft11 result, so the modem check appears in the
        /// report only for those devices.
        /// </summary>
        public bool HartErrorEnabled
        {
            get { return hartErrorEnabled; }
            set { hartErrorEnabled = value; }
        }
        
        /// <summary>
        /// Changed and invalid flags are dropped because the report shows the values themselves,
        /// not the edit state.
        /// </summary>
        public bool LongTagChanged
        {
            set { }
        }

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

        public bool HartModemErrorChanged
        {
            set { }
        }

        public event EventHandler<ObjectEventArgs> HartErrorChange;
        #pragma warning disable 0067
        /// <summary>
        /// None of these events is raised, so the presenter's subscriptions from InitializeView
        /// stay idle during report generation.
        /// </summary>
        public event EventHandler<TextEventArgs> LongTagChange;
        public event EventHandler<ObjectEventArgs> FiltrationChange;
        public event EventHandler<ObjectEventArgs> CurrentModeChange;
        public event EventHandler<ObjectEventArgs> AlarmCurrentChange;
        public event EventHandler<ObjectEventArgs> AdcDynErrorChange;
        public event EventHandler<ObjectEventArgs> AdcErrorChange;
        public event EventHandler<ObjectEventArgs> EepromErrorChange;
        public event EventHandler<ObjectEventArgs> OscillatorErrorChange;
        #pragma warning restore 0067

        public bool LongTagInvalid
        {
            set {  }
        }

        /// <summary>
        /// Also never raised, so no reset command can start from a report.
        /// </summary>
        public event EventHandler ReturnToFactorySettingsClicked;

        /// <summary>
        /// No setter exists, so all three undo flags stay false in reports.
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
            set {  }
        }

        public bool FiltrationChanged
        {
            set {  }
        }

        /// <summary>
        /// Receives device.Filtration from UpdateView, even on devices where the filtration control
        /// is hidden.
        /// </summary>
        public byte Filtration
        {
            set { filtration = value; }
        }

        public bool FiltrationControlVisible
        {
            set {  }
        }

        /// <summary>
        /// Ignored; the report has no image element.
        /// </summary>
        public Image Icon
        {
            set {  }
        }

        public string LblLongTag
        {
            set { lblLongTag = value; }
        }

        public string LblProductCode
        {
            set { lblProductCode = value; }
        }

        public string LblPressure
        {
            set { lblPressure = value; }
        }

        public string LblTemperature
        {
            set { lblTemperature = value; }
        }

        public string LblFiltration
        {
            set { lblFiltration = value; }
        }

        public string LblCurrentMode
        {
            set { lblCurrentMode = value; }
        }

        public string LblAlarmCurrent
        {
            set { lblAlarmCurrent = value; }
        }

        /// <summary>
        /// Dropped; the modem line in ExportSection takes its text from the CtrlModemPresence
        /// description instead.
        /// </summary>
        public string LblHartError
        {
            set { }
        }

        /// <summary>
        /// InitializeView sets this first, and UpdateView then replaces it with the revision 7
        /// variant where that applies.
        /// </summary>
        public string LblAdcError
        {
            set { lblAdcError = value; }
        }

        public string LblAdcDynError
        {
            set { lblAdcDynError = value; }
        }

        public string LblEepromError
        {
            set { lblEepromError = value; }
        }

        public string LblOscillatorError
        {
            set { lblOscillatorError = value; }
        }

        /// <summary>
        /// The From and To labels are joined into both the pressure and the temperature display
        /// texts.
        /// </summary>
        public string LblFrom
        {
            set { lblFrom = value; }
        }

        public string LblTo
        {
            set { lblTo = value; }
        }

        /// <summary>
        /// Stored in a public field, which ExportSection reads like the private ones.
        /// </summary>
        public string PressureFrom
        {
            set { pressureFrom = value; }
        }

        public string PressureFromUnit
        {
            set { pressureFromUnit = value; }
        }

        #pragma warning disable 0067
        public event EventHandler OnReadBtnClicked;
        public event EventHandler OnWriteBtnClicked;
        #pragma warning restore 0067

        /// <summary>
        /// Ignored; write enabling only matters on screen.
        /// </summary>
        public bool BtnWriteEnabled
        {
            set {  }
        }

        public bool BtnReadEnabled
        {
            set {  }
        }

        /// <summary>
        /// Kept as an auto-property, but ExportSection does not read it.
        /// </summary>
        public bool AnalogOutputConfigVisible
        {
            get; set;
        }

        public bool DisplayFiltrationTrackBar
        {
            set { }
        }

        /// <summary>
        /// The choice lists are dropped; current mode and alarm current arrive as the already
        /// chosen text.
        /// </summary>
        public string[] CurrentModeDataSet
        {
            set {  }
        }

        public string[] AlarmCurrentDataSet
        {
            set {  }
        }

        #endregion
    }
}
