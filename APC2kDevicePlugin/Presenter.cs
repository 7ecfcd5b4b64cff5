/*
 * Links a plugin view to a HART device. It subscribes to the view's edit and button events, and
 * keeps the edited long tag and filtration in a serialize proxy and the alarm settings in an
 * AlarmConfigFlags value. Each edit updates the proxy or a flag bit, records whether that setting
 * now differs from the device, then re-checks validity and raises OnDataChanged. Read and write go
 * through the host's DoCommands with UpdateView as the callback. UpdateView copies device values
 * into the view and clears the change flags. The Device and Host setters must run before events
 * arrive, because the handlers read both fields.
 */
using System;
using System.Linq;
using SerializeHelper;
using HartUniversalCommandsLib;
using InterfacesLib;
using CommandTransactionLib;
using ConvertersLib;
using CommonControls;
using MpcCommandsLib;
using System.Windows.Forms;
using System.Drawing;

namespace APC2kDevicePlugin
{
    internal class Presenter
    {
        #region Fields

        private IPluginView view;
        private MpcDevice device;
        private IPluginHost host;
        /// <summary>
        /// Holds the user's edited long tag and filtration; GetProxyDevice hands out this same
        /// instance.
        /// </summary>
        private Apc2KDeviceSerializeProxy _deviceSerializeProxy;

        /// <summary>
        /// Choices shown in the current-mode list; the handlers compare the selected text against
        /// these same resource strings.
        /// </summary>
        private string[] currentModeValues = { Properties.Resource.NormalCurrentMode, Properties.Resource.NamurCurrentMode };
        private string[] alarmCurrentValues = { Properties.Resource.LowAlarmCurrent, Properties.Resource.HighAlarmCurrent };
        private IDevicePlugin plugin;
        /// <summary>
        /// Raised after every accepted edit, once validity has been rechecked.
        /// </summary>
        public EventHandler OnDataChanged;

        /// <summary>
        /// Per-setting flags: an "Invalid" flag blocks writing, and a "Changed" flag means the
        /// edited value differs from the device.
        /// </summary>
        private bool longTagInvalid, longTagChanged;
        private bool alarmCurrentChanged;
        private bool currentModeChanged;
        private bool filtrationInvalid;
        private bool adc7794DynChanged;
        private bool adcErrorChanged;
        private bool eepromErrorChanged;
        private bool oscillatorErrorChanged;
        private bool hartModemErrorChanged;
        #endregion

        /// <summary>
        /// The proxy is created before InitializeView so handlers always have it; device and host
        /// are still unset at this point.
        /// </summary>
        public Presenter(IPluginView v, IDevicePlugin devicePlugin)
        {
            _deviceSerializeProxy = new Apc2KDeviceSerializeProxy();
            view = v ;
            plugin = devicePlugin;
            InitializeView(view);
        }

        /// <summary>
        /// Also used for the report proxy in GetReportSection, so it must only touch the passed
        /// view, never the field.
        /// </summary>
        private void InitializeView(IPluginView view)
        {
            view.LongTagChange += view_LongTagChange;
            view.FiltrationChange += view_FiltrationChange;
            view.ReturnToFactorySettingsClicked += view_ReturnToFactorySettingsClicked;
 
            view.AlarmCurrentChange += view_AlarmCurrentChange;
            view.CurrentModeChange += view_CurrentModeChange;
            view.AdcDynErrorChange += view_adc7794DynChange;
            view.AdcErrorChange += view_AdcErrorChange;
            view.EepromErrorChange += view_EepromErrorChange;
            view.OscillatorErrorChange += view_OscillatorErrorChange;
            view.HartErrorChange  += view_HartModemErrorChange;

            view.OnReadBtnClicked += view_OnReadBtnClicked;
            view.OnWriteBtnClicked += view_OnWriteBtnClicked;

            view.LblAdcError = Properties.Resource.LabelAdcError;
            view.LblAlarmCurrent = Properties.Resource.LabelAlarmCurrent;
            view.LblCurrentMode = Properties.Resource.LabelCurrentMode;
            view.LblEepromError = Properties.Resource.LabelEepromError;
            view.LblFiltration = Properties.Resource.LabelFiltration;
            view.LblLongTag = Properties.Resource.LabelLongTag;
            view.LblOscillatorError = Properties.Resource.LabelOscilatorError;
            view.LblPressure = Properties.Resource.LabelPressure;
            view.LblProductCode = Properties.Resource.LabelProductCode;
            view.LblTemperature = Properties.Resource.LabelTemperature;
            view.LblTo = Properties.Resource.LabelTo;
            view.LblFrom = Properties.Resource.LabelFrom;
            view.AlarmCurrentDataSet = alarmCurrentValues;
            view.CurrentModeDataSet = currentModeValues;
        }

        private void view_OnWriteBtnClicked(object sender, EventArgs e)
        {
            // Passes UpdateView to DoCommands, so the view is refreshed from the device after the
            // write commands.
            host.DoCommands(plugin.GetWriteCommands(), UpdateView);
        }

        private void view_OnReadBtnClicked(object sender, EventArgs e)
        {
            host.DoCommands(plugin.GetReadCommands(), UpdateView);
        }

        public MpcDevice Device
        {
            set
            {
                device = value;
                // The cast requires the device to be a HartUniversalDeviceWrapper; its type code
                // picks the icon.
                view.Icon = GetDeviceIcon(((HartUniversalDeviceWrapper)device).ManufacturerDeviceTypeCode);
            }
        }

        private Image GetDeviceIcon(byte deviceCode)
        {
            // Example: type code 126 gives APC2kAL. Codes other than 125 and 126 fall back to
            // APCImage.
            switch (deviceCode)
            {
                case 125: return Properties.Resource.SG25Image;
                case 126: return Properties.Resource.APC2kAL;
                default: return Properties.Resource.APCImage;
            }
        }

        public IPluginHost Host
        {
            set
            {
                host = value;
            }
        }

        private void view_ReturnToFactorySettingsClicked(object sender, EventArgs e)
        {
            // Nothing is sent unless the confirmation returns Yes.
            if(Raport2.MessageBox.Show(Properties.Resource.AreYouSureYouWantToResetConverter, Properties.Resource.Reset, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // Analog output trim takes priority: if both undo options are checked, only
                // AnalogOutputTrim is sent.
                var undoType = view.UndoAnalogOutputTrim ? UndoType.AnalogOutputTrim :
                               view.UndoSensorTrim ? UndoType.SensorTrim :
                               UndoType.None;

                var commands = new ICommand[]
                {
                    new HartLongCommandTransaction(host.Modem, (HartUniversalDevice)device, new Command138(device, undoType))
                }; 

                // No callback is given here, so the view is not refreshed after the reset.
                host.DoCommands(commands);
            }
        }

        internal bool DataValid
        {
            // Only the long tag and filtration can be invalid; the alarm settings always hold
            // valid values.
            get { return !longTagInvalid && !filtrationInvalid; }
        }

        internal bool DataChanged
        {
            get
            {
                return longTagChanged || alarmCurrentChanged ||
                    currentModeChanged || adc7794DynChanged ||
                    adcErrorChanged || eepromErrorChanged ||
                    oscillatorErrorChanged || hartModemErrorChanged ||
                    filtrationChanged;
            }
        }

        private bool CheckSignsInWordAreValid(string word)
        {
            if (word == string.Empty)
            {
                return true;
            }
            return word.ToCharArray().ToList().All(ch => ch < 127);
        }
        #region Events

        private void view_LongTagChange(object sender, TextEventArgs e)
        {
            // Edits are ignored while the device has no long tag.
            if (device.LongTag != null)
            {
                // NUL and space padding is trimmed from both ends on both sides. So device
                // "TANK\0\0" and typed "TANK " count as unchanged.
                _deviceSerializeProxy.longTag = e.Value.Trim('\0', ' ');
                longTagChanged = _deviceSerializeProxy.longTag != device.LongTag.Trim('\0', ' ');
                // Validity is checked on the untrimmed text; trimming removes only NUL and space,
                // which pass the check anyway.
                longTagInvalid = !CheckSignsInWordAreValid(e.Value);
                view.LongTagInvalid = longTagInvalid;
                view.LongTagChanged = longTagChanged;
                UpdateViewAfterChange();
            }
        }

        internal string LongTag
        {
            get { return _deviceSerializeProxy.longTag; }
        }

        private void view_AlarmCurrentChange(object sender, ObjectEventArgs e)
        {
            // Any selection other than the low-alarm text clears the bit, which means high alarm
            // current.
            if (e.Value.ToString() == Properties.Resource.LowAlarmCurrent)
            {
                AlarmConfigFlags |= AlarmConfigFlags.LowAlarmCurrent;
            }
            else
            {
                AlarmConfigFlags &= ~AlarmConfigFlags.LowAlarmCurrent;
            }
            // XOR with the device value, masked to this one bit, tells whether only this setting
            // differs. Example: edited 0b0110 and device 0b0010 give 0b0100. So the change shows
            // only if that is the LowAlarmCurrent bit.
            alarmCurrentChanged = ((AlarmConfigFlags ^ device.AlarmConfiguration) & AlarmConfigFlags.LowAlarmCurrent) != 0 ;

            view.AlarmCurrentChanged = alarmCurrentChanged;
            UpdateViewAfterChange();
        }

        private void view_CurrentModeChange(object sender, ObjectEventArgs e)
        {
            // Any selection other than the NAMUR text clears the bit, which means normal current
            // mode.
            if (e.Value.ToString() == Properties.Resource.NamurCurrentMode)
            {
                AlarmConfigFlags |= AlarmConfigFlags.NamurCurrentMode;
            }
            else
            {
                AlarmConfigFlags &= ~AlarmConfigFlags.NamurCurrentMode;
            }
            currentModeChanged = ((AlarmConfigFlags ^ device.AlarmConfiguration) & AlarmConfigFlags.NamurCurrentMode) != 0;

            view.CurrentModeChanged = currentModeChanged;
            UpdateViewAfterChange();
        }


        /// <summary>
        /// Computed, not stored, so it stays correct after UpdateView without being reset there.
        /// </summary>
        private bool filtrationChanged
        {
            get { return !(Filtration == device.Filtration); }
        }

        public byte Filtration
        {
            get { return _deviceSerializeProxy.filtration; }
        }

        private void view_FiltrationChange(object sender, ObjectEventArgs e)
        {
            // Parses straight into the proxy field. Text that does not parse marks filtration
            // invalid, which disables writing.
            filtrationInvalid = !Raport2.Byte.TryParse(e.Value.ToString(), out _deviceSerializeProxy.filtration);
            view.FiltrationInvalid = filtrationInvalid;
            view.FiltrationChanged = filtrationChanged;
            UpdateViewAfterChange();
        }

        private void view_adc7794DynChange(object sender, ObjectEventArgs e)
        {
            // The view sends the checkbox state as an object; its text must parse as a Boolean, or
            // Parse throws.
            if (Boolean.Parse(e.Value.ToString()))
            {
                AlarmConfigFlags |= AlarmConfigFlags.CtrlADCD;
            }
            else
            {
                AlarmConfigFlags &= ~AlarmConfigFlags.CtrlADCD;
            }
            // Same masked-XOR test as the alarm current, here for the CtrlADCD bit.
            adc7794DynChanged = ((AlarmConfigFlags ^ device.AlarmConfiguration) & AlarmConfigFlags.CtrlADCD) != 0;

            view.AdcDynErrorChanged = adc7794DynChanged;
            UpdateViewAfterChange();
        }

        private void view_AdcErrorChange(object sender, ObjectEventArgs e)
        {
            if (Boolean.Parse(e.Value.ToString()))
            {
                AlarmConfigFlags |= AlarmConfigFlags.CtrlADC;
            }
            else
            {
                AlarmConfigFlags &= ~AlarmConfigFlags.CtrlADC;
            }
            adcErrorChanged = ((AlarmConfigFlags ^ device.AlarmConfiguration) & AlarmConfigFlags.CtrlADC) != 0;

            view.AdcErrorChanged = adcErrorChanged;
            UpdateViewAfterChange();
        }

        private void view_EepromErrorChange(object sender, ObjectEventArgs e)
        {
            if (Boolean.Parse(e.Value.ToString()))
            {
                AlarmConfigFlags |= AlarmConfigFlags.CtrlAT24;
            }
            else
            {
                AlarmConfigFlags &= ~AlarmConfigFlags.CtrlAT24;
            }
            eepromErrorChanged = ((AlarmConfigFlags ^ device.AlarmConfiguration) & AlarmConfigFlags.CtrlAT24) != 0;

            view.EepromErrorChanged = eepromErrorChanged;
            UpdateViewAfterChange();
        }

        private void view_OscillatorErrorChange(object sender, ObjectEventArgs e)
        {
            if (Boolean.Parse(e.Value.ToString()))
            {
                AlarmConfigFlags |= AlarmConfigFlags.CtrlOsc;
            }
            else
            {
                AlarmConfigFlags &= ~AlarmConfigFlags.CtrlOsc;
            }
            oscillatorErrorChanged = ((AlarmConfigFlags ^ device.AlarmConfiguration) & AlarmConfigFlags.CtrlOsc) != 0;

            view.OscillatorErrorChanged = oscillatorErrorChanged;
            UpdateViewAfterChange();
        }

        private void view_HartModemErrorChange(object sender, ObjectEventArgs e)
        {
            if (Boolean.Parse(e.Value.ToString()))
            {
                AlarmConfigFlags |= AlarmConfigFlags.CtrlModemPresence;
            }
            else
            {
                AlarmConfigFlags &= ~AlarmConfigFlags.CtrlModemPresence;
            }
            hartModemErrorChanged = ((AlarmConfigFlags ^ device.AlarmConfiguration) & AlarmConfigFlags.CtrlModemPresence) != 0;

            view.HartModemErrorChanged = hartModemErrorChanged;
            UpdateViewAfterChange();
        }
        #endregion

        /// <summary>
        /// Working copy of the device's alarm configuration. UpdateView reloads it from the device,
        /// and the handlers flip single bits in it.
        /// </summary>
        public AlarmConfigFlags AlarmConfigFlags
        {
            get; private set;
        }

        public SerializeProxyDevice GetProxyDevice()
        {
            // Copies the flag bits into the proxy as an int first, so the returned proxy carries
            // the current alarm edits.
            _deviceSerializeProxy.alarmConfiguration = (int)AlarmConfigFlags;
            return (_deviceSerializeProxy);
        }

        public void SetProxyDevice(SerializeProxyDevice serializeProxyDevice)
        {
            // The cast throws if the proxy is of another type.
            Apc2KDeviceSerializeProxy sendDeviceSerialyzeProxy = (Apc2KDeviceSerializeProxy)serializeProxyDevice;
            // The product code and work ranges are overwritten with the connected device's values.
            // Only editable settings come from the loaded proxy, and the device must be set.
            sendDeviceSerialyzeProxy.productCode = device.ProductCode;
            sendDeviceSerialyzeProxy.minWorkPressure = device.MinWorkPressure;
            sendDeviceSerialyzeProxy.maxWorkPressure = device.MaxWorkPressure;
            sendDeviceSerialyzeProxy.minWorkPressureUnit = device.MinWorkPressureUnit;
            sendDeviceSerialyzeProxy.maxWorkPressureUnit = device.MaxWorkPressureUnit;
            sendDeviceSerialyzeProxy.minWorkTemperature = device.MinWorkTemperature;
            sendDeviceSerialyzeProxy.maxWorkTemperature = device.MaxWorkTemperature;
            sendDeviceSerialyzeProxy.minWorkTemperatureUnit = device.MinWorkTemperatureUnit;
            sendDeviceSerialyzeProxy.maxWorkTemperatureUnit = device.MaxWorkTemperatureUnit;

            // Shows the proxy's values as if read from the device; UpdateView also reloads
            // AlarmConfigFlags from it.
            UpdateView((IMPCDevice)sendDeviceSerialyzeProxy);
        }

        /// <summary>
        /// The overloads chain down to UpdateView(IMPCDevice, IPluginView), using the field device
        /// and/or field view where an argument is missing.
        /// </summary>
        public void UpdateView()
        {
            UpdateView(view);
        }

        public void UpdateView(IMPCDevice device)
        {
            UpdateView(device, view);
        }

        public void UpdateView(IPluginView view)
        {
            UpdateView((IMPCDevice)device, view);
        }

        /// <summary>
        /// The parameter device hides the field. Revision checks such as Mpc3rev7 still read the
        /// field device, even when a proxy is being shown.
        /// </summary>
        public void UpdateView(IMPCDevice device, IPluginView view)
        {
            if (device != null)
            {
                view.BtnReadEnabled = true;
                view.BtnWriteEnabled = true;
                // Clears all change flags and the long-tag error, because the view now matches the
                // device. filtrationInvalid is left as it was.
                longTagChanged = longTagInvalid = alarmCurrentChanged = currentModeChanged = adc7794DynChanged
                    = adcErrorChanged = eepromErrorChanged = oscillatorErrorChanged = hartModemErrorChanged = false;

                view.LongTag = device.LongTag;
                view.ProductCode = device.ProductCode;
                view.Filtration = device.Filtration;

                // Ranges are shown with one decimal, for example 2.5 becomes "2.5" and 10 becomes
                // "10.0". Units are shown as enum descriptions from the HART resources.
                view.PressureFrom = device.MinWorkPressure.ToString("F1");
                view.PressureFromUnit = ConvertersLib.Enum.GetDescription(device.MinWorkPressureUnit, HartUniversalCommandsLib.Resource.ResourceManager);
                view.PressureTo = device.MaxWorkPressure.ToString("F1");
                view.PressureToUnit = ConvertersLib.Enum.GetDescription(device.MaxWorkPressureUnit, HartUniversalCommandsLib.Resource.ResourceManager);

                view.TemperatureFrom = device.MinWorkTemperature.ToString("F1");
                view.TemperatureFromUnit = ConvertersLib.Enum.GetDescription(device.MinWorkTemperatureUnit, HartUniversalCommandsLib.Resource.ResourceManager);
                view.TemperatureTo = device.MaxWorkTemperature.ToString("F1");
                view.TemperatureToUnit = ConvertersLib.Enum.GetDescription(device.MaxWorkTemperatureUnit, HartUniversalCommandsLib.Resource.ResourceManager);

                // Resets the working flags to the device's value, so later masked-XOR tests
                // compare against what was just shown.
                AlarmConfigFlags = device.AlarmConfiguration;
                view.AlarmCurrent = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.LowAlarmCurrent) ? Properties.Resource.LowAlarmCurrent : Properties.Resource.HighAlarmCurrent;
                view.CurrentMode = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.NamurCurrentMode) ? Properties.Resource.NamurCurrentMode : Properties.Resource.NormalCurrentMode;
                // From revision 7 on, three error labels use other texts for the same flag bits.
                view.LblAdcDynError = Mpc3rev7 ? Properties.Resource.LabelBufc0Error : Properties.Resource.LabelAdcDynError;
                view.LblAdcError = Mpc3rev7 ? Properties.Resource.LabelBufc2Error : Properties.Resource.LabelAdcError;
                view.LblEepromError = Mpc3rev7 ? Properties.Resource.LabelMemoryError : Properties.Resource.LabelEepromError;
                view.AdcDynError = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.CtrlADCD); 
                view.AdcError = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.CtrlADC); 
                view.EepromError = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.CtrlAT24);
                view.OscillatorError = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.CtrlOsc);
                view.HartError = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.CtrlModemPresence);

                view.LongTagChanged = longTagChanged;
                view.AlarmCurrentChanged = alarmCurrentChanged;
                view.CurrentModeChanged = currentModeChanged;
                view.AdcDynErrorChanged = adc7794DynChanged;
                view.AdcErrorChanged = adcErrorChanged;
                view.EepromErrorChanged = eepromErrorChanged;
                view.OscillatorErrorChanged = oscillatorErrorChanged;
                view.HartModemErrorChanged = hartModemErrorChanged;

                view.FiltrationInvalid = filtrationInvalid;
                view.FiltrationChanged = filtrationChanged;

                // The filtration track bar and HART error option appear only on the revision-6,
                // software-11-or-later variant.
                view.DisplayFiltrationTrackBar = Mpc3rev6soft11;
                view.HartErrorEnabled = Mpc3rev6soft11;
                view.LblFiltration = Mpc3rev6soft11 ? Properties.Resource.LabelFiltrationMpc3v6 : Properties.Resource.LabelFiltration;
                // Filtration is hidden on revision 7 and on MSP1 devices; analog output settings
                // are hidden only on MSP1.
                view.FiltrationControlVisible = !Mpc3rev7 && !((IHartUniversalDevice)device).IsMsp1();
                view.AnalogOutputConfigVisible = !((IHartUniversalDevice)device).IsMsp1();
            }
        }

        public ReportSection GetReportSection()
        {
            // Builds a view-like proxy, wires it and fills it from the current device, then
            // exports it as a report section.
            var reportGeneratorProxy = new ReportGeneratorProxy();
            InitializeView(reportGeneratorProxy);
            UpdateView((IPluginView)reportGeneratorProxy);
            return (reportGeneratorProxy.ExportSection());
        }

        /// <summary>
        /// Both enums are converted to int before masking. Example: value 5 (0b0101) with mask 4
        /// gives true; with mask 2 it gives false.
        /// </summary>
        private bool IsFlagSet(System.Enum value, System.Enum mask)
        {
            int intVal = Convert.ToInt32(value);
            int intMask = Convert.ToInt32(mask);

            return ((intVal & intMask) != 0);
        }

        private void UpdateViewAfterChange()
        {
            // Validation runs before the event, so subscribers see the write button already
            // updated.
            LocalValidateData();

            if (OnDataChanged != null)
            {
                OnDataChanged(this, new EventArgs());
            }
        }

        private void LocalValidateData() 
        {
            // Only validity matters here; an unchanged but valid form still enables writing.
            view.BtnWriteEnabled = DataValid;
        }

        /// <summary>
        /// Matches type code 125, a hardware revision whose upper bits (value &gt;&gt; 3) equal 6,
        /// and software 11 or later. Example: hardware 49 (0b110001) &gt;&gt; 3 = 6.
        /// </summary>
        private bool Mpc3rev6soft11
        {
            get
            {
                var d = device;

                var isMpc = ((HartUniversalDeviceWrapper)device).ManufacturerDeviceTypeCode == 125;
                // The low three bits of HardwareRevision are dropped, so values 48 to 55 all count
                // as 6.
                var hardwareRevisionMatch = (((IHartUniversalDevice)d).HardwareRevision >> 3) == 6;
                var softwareRevisionMatch = ((IHartUniversalDevice)d).SoftwareRevision >= 11;

                return isMpc & hardwareRevisionMatch & softwareRevisionMatch;
            }
        }

        /// <summary>
        /// Same test as Mpc3rev6soft11, but it needs hardware revision 7 or higher (56 and up) and
        /// software 16 or later. Example: hardware 64 &gt;&gt; 3 = 8 with software 16 matches.
        /// </summary>
        private bool Mpc3rev7
        {
            get
            {
                var d = device;

                var isMpc         = ((HartUniversalDeviceWrapper)device).ManufacturerDeviceTypeCode == 125;
                var hardwareRevisionMatch = (((IHartUniversalDevice)d).HardwareRevision >> 3) >= 7;
                var softwareRevisionMatch = ((IHartUniversalDevice)d).SoftwareRevision >= 16;
 
                return isMpc & hardwareRevisionMatch & softwareRevisionMatch;
            }
        }
    }
}
