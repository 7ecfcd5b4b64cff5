/*
 * Binds a plugin view to an Mpc5Device so the device's settings can be shown, edited and written
 * back. View events feed edits into a working copy: the long tag and filtration go into the
 * serialize proxy, and the alarm options go into the alarmConfiguration bit field. Each handler
 * compares its field with Device, stores a changed flag and ends in UpdateViewAfterChange, which
 * sets the write button and raises OnDataChanged. Read and write go through Host.DoCommands, and
 * UpdateView then reloads the view from the device and clears every change flag. Device and Host
 * must be set before any handler or UpdateView overload runs, because they dereference both.
 */
using System;
using System.Diagnostics;
using System.Linq;
using APC2kDevicePlugin;
using CommandTransactionLib;
using CommonControls;
using HartUniversalCommandsLib;
using InterfacesLib;
using Mpc5CommandsLib;
using MpcCommandsLib;
using SerializeHelper;
using LibResource = HartUniversalCommandsLib.Resource;

namespace APC2kAlwDevicePlugin
{
    internal class Presenter
    {
        private readonly IPluginView _view;
        /// <summary>
        /// Working copy of the long tag and filtration as the user edits them. GetProxyDevice hands
        /// out this same instance, so later edits keep changing the object it returned.
        /// </summary>
        private readonly Apc2KAlwDeviceSerializeProxy _deviceSerializeProxy;
        private readonly IDevicePlugin _plugin;

        public Presenter(IPluginView view, IDevicePlugin devicePlugin)
        {
            _deviceSerializeProxy = new Apc2KAlwDeviceSerializeProxy();

            _view = view;
            _plugin = devicePlugin;

            // Handlers and labels are attached once here. UpdateView may later replace the HART
            // error label, depending on the device revision.
            InitializeView(_view);
        }

        /// <summary>
        /// Takes the view as a parameter so GetReportSection can run it on a report holder too.
        /// That holder's events are then wired to this presenter's handlers as well.
        /// </summary>
        private void InitializeView(IPluginView view)
        {
            view.LongTagChange += View_LongTagChange;
            view.ReturnToFactorySettingsClicked += View_ReturnToFactorySettingsClicked;
            view.AlarmCurrentChange += view_AlarmCurrentChange;
            view.CurrentModeChange += view_CurrentModeChange;
            view.HartErrorChange += view_HartErrorChange;
            view.AdcErrorChange += view_AdcErrorChange;
            view.EepromErrorChange += View_EepromErrorChange;
            view.OscillatorErrorChange += view_OscillatorErrorChange;
            view.Ds33ErrorChange += View_Ds33ErrorChange;
            view.OnReadBtnClicked += View_OnReadBtnClicked;
            view.OnWriteBtnClicked += View_OnWriteBtnClicked;
            view.OutOfRangeErrorChange += view_OutOfRangeErrorChange;
            view.FiltrationChange += ViewOnFiltrationChange;
            view.LinkLabelClicked += LinkLabel1_LinkClicked;

            view.LblAdcError = Properties.Resource.LabelAdcError;
            view.LblAlarmCurrent = Properties.Resource.LabelAlarmCurrent;
            view.LblCurrentMode = Properties.Resource.LabelCurrentMode;
            view.LblEepromError = Properties.Resource.LabelEepromError;
            view.LblHartError = Properties.Resource.HART_MODEM_ERROR;
            view.LblOutOfRangeError = Properties.Resource.LabelOutOfRangeError;
            view.LblLongTag = Properties.Resource.LabelLongTag;
            view.LblOscillatorError = Properties.Resource.LabelOscilatorError;
            view.LblPressure = Properties.Resource.LabelPressure;
            view.LblProductCode = Properties.Resource.LabelProductCode;
            view.LblTemperature = Properties.Resource.LabelTemperature;
            view.LblTo = Properties.Resource.LabelTo;
            view.LblFrom = Properties.Resource.LabelFrom;
            view.LblOutputMode = Properties.Resource.LabelOutputMode;
            view.LblCPUHardwareRevision = Properties.Resource.LabelCPUHarwareRevision;
            view.LblCPUSoftwareRevision = Properties.Resource.LabelCPUSoftwareRevision;
            view.LblAdcHardwareRevision = Properties.Resource.LabelADCHarwareRevision;
            view.LblHartSoftwareRevision = Properties.Resource.LabelHartSoftwareRevision;
            view.LblMasterSoftwareRevision = Properties.Resource.LabelMasterSoftwareRevision;
            view.LblSlaveSoftwareRevision = Properties.Resource.LabelSlaveSoftwareRevision;
            // The output mode row stays hidden until UpdateView finds a CPU software revision of
            // at least 1.6.
            view.OutputModeVisible = false;
        }

        private void View_OnWriteBtnClicked(object sender, EventArgs e)
        {
            // Write commands come from the plugin. UpdateView is the completion callback, so after
            // they run the view is reloaded from the device and all change flags are cleared.
            Host.DoCommands(_plugin.GetWriteCommands(), UpdateView);
        }

        private void View_OnReadBtnClicked(object sender, EventArgs e)
        {
            // Same path as the write button, with the plugin's read commands, so the freshly read
            // values replace any pending edits in the view.
            Host.DoCommands(_plugin.GetReadCommands(), UpdateView);
        }

        /// <summary>
        /// Device and Host are assigned by the owner after construction and have private getters.
        /// The handlers read Device without a null check, so it must be set before any view event
        /// fires.
        /// </summary>
        public Mpc5Device Device { private get; set; }
        public IPluginHost Host { private get; set; }

        private void View_ReturnToFactorySettingsClicked(object sender, EventArgs e)
        {
            // Any answer other than Yes returns before a command is built, so nothing is sent to
            // the device.
            if (Raport2.MessageBox.Show(Properties.Resource.AreYouSureYouWantToResetConverter,
                        Properties.Resource.Reset,
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Asterisk) != System.Windows.Forms.DialogResult.Yes)
                return;

            // If both undo options are selected, the analog output trim undo takes precedence over
            // the sensor trim undo. When neither is selected, the command requests factory
            // defaults.
            UndoType undoType;
            if (_view.UndoAnalogOutputTrim)
            {
                undoType = UndoType.UndoAnalogOutputTrim;
            }
            else if (_view.UndoSensorTrim)
            {
                undoType = UndoType.UndoSensorTrim;
            }
            else
            {
                undoType = UndoType.FactoryDefaults;
            }
            // A single Command138 is wrapped in a long-frame HART transaction. Unlike read and
            // write, no completion callback is passed, so the view is not refreshed afterwards.
            var commands = new ICommand[]
            {
                new HartLongCommandTransaction(Host.Modem, Device, new Command138(Device, undoType))
            };
            Host.DoCommands(commands);
        }

        internal bool DataValid
        {
            // Depends only on the last long tag entered passing CheckSignsInWordAreValid.
            get { return !_longTagInvalid; }
        }

        internal bool DataChanged
        {
            get
            {
                // The per-field flags are set by the handlers and cleared by UpdateView.
                // FiltrationChanged is recomputed on every read instead of being stored.
                return _longTagChanged ||
                       alarmCurrentChanged ||
                       currentModeChanged ||
                       hartErrorChanged ||
                       adcErrorChanged ||
                       _eepromErrorChanged ||
                       _oscillatorErrorChanged ||
                       _ds33ErrorChanged ||
                       _outOfRangeErrorChanged ||
                       FiltrationChanged;
            }
        }

        private void View_LongTagChange(object sender, TextEventArgs e)
        {
            // The proxy always takes the typed text, even when it is invalid, so LongTag reflects
            // exactly what the user entered.
            _deviceSerializeProxy.longTag = e.Value;
            // The changed flag compares against the device's current tag. Typing the original tag
            // back therefore clears the highlight.
            _longTagChanged = _deviceSerializeProxy.longTag != Device.LongTag;
            _longTagInvalid = !CheckSignsInWordAreValid(e.Value);
            _view.LongTagInvalid = _longTagInvalid;
            _view.LongTagChanged = _longTagChanged;

            UpdateViewAfterChange();
        }

        internal string LongTag
        {
            get { return _deviceSerializeProxy.longTag; }
        }


        private bool _longTagInvalid;
        private bool _longTagChanged;

        private bool alarmCurrentChanged;
        /// <summary>
        /// Working copy of the device's alarm flags. UpdateView seeds it from the device, each
        /// handler sets or clears one bit, and AlarmConfigFlagsPlugin and GetProxyDevice export it.
        /// </summary>
        private AlarmConfigFlags alarmConfiguration;
        private bool currentModeChanged;
        private bool hartErrorChanged;
        private bool adcErrorChanged;
        private bool _eepromErrorChanged;
        private bool _oscillatorErrorChanged;
        private bool _ds33ErrorChanged;
        private bool _outOfRangeErrorChanged;

        /// <summary>
        /// Accepts a word whose every character code is below 127. For example, "PT-101" passes,
        /// while an accented letter or character 127 itself makes the tag invalid.
        /// </summary>
        private static bool CheckSignsInWordAreValid(string word)
        {
            if (word == string.Empty)
            {
                return true;
            }

            var charList = word.ToCharArray().ToList();
            return charList.All(ch => ch < 127);
        }

        private void view_AlarmCurrentChange(object sender, ObjectEventArgs e)
        {
            // Matches the selected option against the localized low alarm text. Any other value,
            // including the high alarm text, clears the bit.
            if (e.Value.ToString() == Properties.Resource.LowAlarmCurrent) // lower alarm current checked
            {
                alarmConfiguration |= AlarmConfigFlags.AlarmCurrentSignal;
            }
            else
            {
                alarmConfiguration &= ~AlarmConfigFlags.AlarmCurrentSignal;
            }

            // XOR leaves only the bits where the working copy and the device differ, and the mask
            // keeps this one bit. If the bit is set here but clear on the device, the result is
            // nonzero and the option counts as changed; toggling back makes them equal again and
            // clears the flag.
            alarmCurrentChanged = ((alarmConfiguration ^ Device.AlarmConfiguration) & AlarmConfigFlags.AlarmCurrentSignal) != 0;
            _view.AlarmCurrentChanged = alarmCurrentChanged;

            UpdateViewAfterChange();
        }

        private void view_CurrentModeChange(object sender, ObjectEventArgs e)
        {
            // Any value other than the localized NAMUR text selects the normal mode by clearing
            // the bit.
            if (e.Value.ToString() == Properties.Resource.NamurCurrentMode) // namur mode checked
            {
                alarmConfiguration |= AlarmConfigFlags.NamurCurrentSignal;
            }
            else
            {
                alarmConfiguration &= ~AlarmConfigFlags.NamurCurrentSignal;
            }

            // Same XOR-and-mask test as the alarm current, restricted to the NAMUR bit.
            currentModeChanged = ((alarmConfiguration ^ Device.AlarmConfiguration) & AlarmConfigFlags.NamurCurrentSignal) != 0;
            _view.CurrentModeChanged = currentModeChanged;

            UpdateViewAfterChange();
        }

        private void view_HartErrorChange(object sender, ObjectEventArgs e)
        {
            // bool.Parse needs the value's text to be "True" or "False" in any letter case. Any
            // other text throws a FormatException.
            if (bool.Parse(e.Value.ToString()))
            {
                alarmConfiguration |= AlarmConfigFlags.HartError;
            }
            else
            {
                alarmConfiguration &= ~AlarmConfigFlags.HartError;
            }

            // Only the HART error bit is compared, so edits to other bits do not affect this flag.
            hartErrorChanged = ((alarmConfiguration ^ Device.AlarmConfiguration) & AlarmConfigFlags.HartError) != 0;
            _view.HartErrorChanged = hartErrorChanged;

            UpdateViewAfterChange();
        }

        private void view_AdcErrorChange(object sender, ObjectEventArgs e)
        {
            // The checkbox state maps straight to the ADC error bit: true sets it, false clears
            // it.
            if (bool.Parse(e.Value.ToString()))
            {
                alarmConfiguration |= AlarmConfigFlags.AdcError;
            }
            else
            {
                alarmConfiguration &= ~AlarmConfigFlags.AdcError;
            }

            adcErrorChanged = ((alarmConfiguration ^ Device.AlarmConfiguration) & AlarmConfigFlags.AdcError) != 0;
            _view.AdcErrorChanged = adcErrorChanged;

            UpdateViewAfterChange();
        }

        /// <summary>
        /// Same pattern as the other error checkboxes, for the EEPROM error bit.
        /// </summary>
        private void View_EepromErrorChange(object sender, ObjectEventArgs e)
        {
            if (bool.Parse(e.Value.ToString()))
            {
                alarmConfiguration |= AlarmConfigFlags.EepromError;
            }
            else
            {
                alarmConfiguration &= ~AlarmConfigFlags.EepromError;
            }

            _eepromErrorChanged = ((alarmConfiguration ^ Device.AlarmConfiguration) & AlarmConfigFlags.EepromError) != 0;
            _view.EepromErrorChanged = _eepromErrorChanged;

            UpdateViewAfterChange();
        }

        /// <summary>
        /// Same pattern as the other error checkboxes, for the oscillator error bit.
        /// </summary>
        private void view_OscillatorErrorChange(object sender, ObjectEventArgs e)
        {
            if (bool.Parse(e.Value.ToString()))
            {
                alarmConfiguration |= AlarmConfigFlags.OscillatorError;
            }
            else
            {
                alarmConfiguration &= ~AlarmConfigFlags.OscillatorError;
            }

            _oscillatorErrorChanged = ((alarmConfiguration ^ Device.AlarmConfiguration) & AlarmConfigFlags.OscillatorError) != 0;
            _view.OscillatorErrorChanged = _oscillatorErrorChanged;

            UpdateViewAfterChange();
        }

        /// <summary>
        /// Same pattern as the other error checkboxes, for the Ds33 error bit.
        /// </summary>
        public void View_Ds33ErrorChange(object sender, ObjectEventArgs e)
        {
            if (bool.Parse(e.Value.ToString()))
            {
                alarmConfiguration |= AlarmConfigFlags.Ds33Error;
            }
            else
            {
                alarmConfiguration &= ~AlarmConfigFlags.Ds33Error;
            }

            _ds33ErrorChanged = ((alarmConfiguration ^ Device.AlarmConfiguration) & AlarmConfigFlags.Ds33Error) != 0;
            _view.Ds33ErrorChanged = _ds33ErrorChanged;

            UpdateViewAfterChange();
        }

        private void view_OutOfRangeErrorChange(object sender, ObjectEventArgs e)
        {
            // This bit is edited the same way on every revision, but UpdateView shows its checkbox
            // only on revision 3 or 2.2-and-newer devices.
            if (bool.Parse(e.Value.ToString()))
            {
                alarmConfiguration |= AlarmConfigFlags.OutOfRangeError;
            }
            else
            {
                alarmConfiguration &= ~AlarmConfigFlags.OutOfRangeError;
            }

            _outOfRangeErrorChanged = ((alarmConfiguration ^ Device.AlarmConfiguration) & AlarmConfigFlags.OutOfRangeError) != 0;
            _view.OutOfRangeErrorChanged = _outOfRangeErrorChanged;

            UpdateViewAfterChange();
        }

        private bool FiltrationChanged
        {
            // Counts only on revision 3 devices. On any other revision a differing filtration
            // value never marks the data as changed.
            get { return Device.IsMpc5Rev3() && Filtration != Device.Filtration; }
        }

        /// <summary>
        /// Returns the value the filtration handler last parsed into the proxy.
        /// </summary>
        public byte Filtration
        {
            get { return _deviceSerializeProxy.filtration; }
        }

        private bool _filtrationInvalid;

        private void ViewOnFiltrationChange(object sender, ObjectEventArgs e)
        {
            // The parse writes straight into the proxy's filtration field through the out
            // argument, and its return value sets the invalid flag. UpdateView does not reset this
            // flag; it only displays its last value.
            _filtrationInvalid = !Raport2.Byte.TryParse(e.Value.ToString(), out _deviceSerializeProxy.filtration);
            _view.FiltrationInvalid = _filtrationInvalid;
            _view.FiltrationChanged = FiltrationChanged;

            UpdateViewAfterChange();
        }

        public SerializeProxyDevice GetProxyDevice()
        {
            // The alarm handlers update only the alarmConfiguration field, so the flags are copied
            // into the proxy here, just before it is handed out.
            _deviceSerializeProxy.alarmConfiguration = (int)AlarmConfigFlagsPlugin;
            return _deviceSerializeProxy;
        }

        /// <summary>
        /// The cast requires the Apc2KAlwDeviceSerializeProxy type. The product code and working
        /// ranges are overwritten from the connected Device, so those fields show the device's
        /// values rather than the loaded ones before the view is filled.
        /// </summary>
        public void SetProxyDevice(SerializeProxyDevice serializeProxyDevice)
        {
            var device = (Apc2KAlwDeviceSerializeProxy)serializeProxyDevice;
            device.productCode = Device.ProductCode;
            device.minWorkPressure = Device.MinWorkPressure;
            device.maxWorkPressure = Device.MaxWorkPressure;
            device.minWorkPressureUnit = Device.MinWorkPressureUnit;
            device.maxWorkPressureUnit = Device.MaxWorkPressureUnit;
            device.minWorkTemperature = Device.MinWorkTemperature;
            device.maxWorkTemperature = Device.MaxWorkTemperature;
            device.minWorkTemperatureUnit = Device.MinWorkTemperatureUnit;
            device.maxWorkTemperatureUnit = Device.MaxWorkTemperatureUnit;

            UpdateView(device);
        }

        public ReportSection GetReportSection()
        {
            // The holder gets the same labels and handler wiring as the real view and is then
            // filled from Device.
            var holder = new ReportGeneratorProxy();
            InitializeView(holder);

            // The tab label depends only on the manufacturer device type code: code 125 gives the
            // first name, and any other code gives the second.
            holder.TabLabel = Device.ManufacturerDeviceTypeCode == 125 ? "SG-25" : "APC-2000ALW";

            UpdateView(holder);

            return holder.ExportSection();
        }

        /// <summary>
        /// Every UpdateView overload ends in UpdateView(IMPC5Device, IPluginView), filling in
        /// Device or _view for whichever argument is missing.
        /// </summary>
        public void UpdateView()
        {
            UpdateView(_view);
        }

        public void UpdateView(IMPC5Device device)
        {
            UpdateView(device, _view);
        }

        public void UpdateView(IPluginView view)
        {
            UpdateView(Device, view);
        }

        private void LinkLabel1_LinkClicked(object sender, EventArgs e)
        {
            // An empty link means the device has no valid product ID, and in that case nothing is
            // opened.
            var link = GetDeviceProductIdLink(Device);
            if (!string.IsNullOrEmpty(link))
            {
                Process.Start(link);
            }
        }

        /// <summary>
        /// Builds the link from the product ID text and DeviceIdNumber padded to eight digits, so
        /// 1234 becomes "00001234". A null or invalid product ID gives an empty string.
        /// </summary>
        private static string GetDeviceProductIdLink(IMPC5Device d)
        {
            if (d.ProductId == null || !d.ProductId.Valid)
            {
                return string.Empty;
            }

            return string.Format("https://brasatra.pl/ID/{0}/{1:D8}", d.ProductId.AsString(string.Empty), d.DeviceIdNumber);
        }

        public void UpdateView(IMPC5Device device, IPluginView view)
        {
            // A null device leaves the view and all flags untouched.
            if (device == null)
                return;

            view.BtnReadEnabled = true;
            view.BtnWriteEnabled = true;
            // Once the view mirrors a device, nothing is pending, so every stored change and
            // invalid flag goes back to false before it is pushed to the view below.
            _longTagChanged = _longTagInvalid = alarmCurrentChanged = currentModeChanged = hartErrorChanged = adcErrorChanged =
                _eepromErrorChanged = _oscillatorErrorChanged = _ds33ErrorChanged = _outOfRangeErrorChanged = false;

            view.LongTag = device.LongTag;

            // A valid product ID is resolved to a product name through the prefix table. Otherwise
            // the device's raw product code is shown.
            view.ProductCode = device.ProductId != null && device.ProductId.Valid
                ? GetProductNameFromProductId(device.ProductId)
                : device.ProductCode;
            view.LinkLabelVisible = device.ProductId != null && device.ProductId.Valid;
            view.ProductIdLink = GetDeviceProductIdLink(device);

            // The "0.0" format keeps one decimal, so 12.34 is shown as "12.3".
            view.PressureFrom = device.MinWorkPressure.ToString("0.0");
            view.PressureFromUnit = ConvertersLib.Enum.GetDescription(device.MinWorkPressureUnit, LibResource.ResourceManager);
            view.PressureTo = device.MaxWorkPressure.ToString("0.0");
            view.PressureToUnit = ConvertersLib.Enum.GetDescription(device.MaxWorkPressureUnit, LibResource.ResourceManager);
            view.TemperatureFrom = device.MinWorkTemperature.ToString("0.0");
            view.TemperatureFromUnit = ConvertersLib.Enum.GetDescription(device.MinWorkTemperatureUnit, LibResource.ResourceManager);
            view.TemperatureTo = device.MaxWorkTemperature.ToString("0.0");
            view.TemperatureToUnit = ConvertersLib.Enum.GetDescription(device.MaxWorkTemperatureUnit, LibResource.ResourceManager);

            view.CPUHardwareRevision = device.CpuHardwareRevision.ToString();
            view.CPUSoftwareRevision = device.CpuSoftwareRevision.ToString();
            view.MasterSoftwareRevision = device.MasterSoftwareRevision.ToString();
            view.SlaveSoftwareRevision = device.SlaveSoftwareRevision.ToString();
            view.AdcHardwareRevision = device.AdcHardwareRevision.ToString();
            view.HartSoftwareRevision = device.HartSoftwareRevision.ToString();

            // Reseeding the working copy makes the later XOR checks in the handlers start from no
            // differences.
            alarmConfiguration = device.AlarmConfiguration;

            view.AlarmCurrent = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.AlarmCurrentSignal)
                    ? Properties.Resource.LowAlarmCurrent
                    : Properties.Resource.HighAlarmCurrent;
            view.CurrentMode = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.NamurCurrentSignal)
                    ? Properties.Resource.NamurCurrentMode
                    : Properties.Resource.NormalCurrentMode;
            view.OutputMode = ConvertersLib.Enum.GetDescription(device.AIFBMode);
            // Revision checks use the presenter's Device, not the device argument. On revision 3
            // or 2.2-and-newer devices, the HART error label becomes an analog output error label
            // and the out-of-range checkbox is shown.
            var outOfRangeError = IsMpc5Rev3 || IsMpc5Rev212;
            view.LblHartError = outOfRangeError ? Properties.Resource.ANALOG_OUTPUT_ERROR : Properties.Resource.HART_MODEM_ERROR;
            view.OutOfRangeErrorVisible = outOfRangeError;
            view.HartError = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.HartError);
            view.AdcError = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.AdcError);
            view.EepromError = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.EepromError);
            view.OscillatorError = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.OscillatorError);
            view.Ds33Error = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.Ds33Error);
            view.OutOfRangeError = IsFlagSet(device.AlarmConfiguration, AlarmConfigFlags.OutOfRangeError);

            view.LongTagChanged = _longTagChanged;
            view.LongTagInvalid = _longTagInvalid;

            view.AlarmCurrentChanged = alarmCurrentChanged;
            view.CurrentModeChanged = currentModeChanged;
            view.HartErrorChanged = hartErrorChanged;
            view.AdcErrorChanged = adcErrorChanged;
            view.EepromErrorChanged = _eepromErrorChanged;
            view.OscillatorErrorChanged = _oscillatorErrorChanged;
            view.Ds33ErrorChanged = _ds33ErrorChanged;
            view.OutOfRangeErrorChanged = _outOfRangeErrorChanged;

            // Revision 1.6 itself counts, because CompareTo returns 0 and satisfies >= 0.
            view.OutputModeVisible = device.CpuSoftwareRevision.CompareTo(DeviceWithOutputModeVisible) >= 0;
            view.DisplayFiltrationTrackBar = IsMpc5Rev3;
            view.Filtration = device.Filtration;
            // FiltrationChanged reads Device and the proxy rather than the device argument.
            view.FiltrationChanged = FiltrationChanged;
            view.FiltrationInvalid = _filtrationInvalid;
            // Raised last, so subscribers see a fully populated view.
            RaiseOnUpdateViewEvent(device);
        }

        private bool IsMpc5Rev3
        {
            // Null-safe, so UpdateView can run before Device is assigned and simply treat the
            // device as not revision 3.
            get { return Device != null && Device.IsMpc5Rev3(); }
        }

        private bool IsMpc5Rev212
        {
            get { return Device != null && Device.IsMpc5Rev22OrNewer(); }
        }

        /// <summary>
        /// Converts both enums to int and reports true if any masked bit is set. With a multi-bit
        /// mask, one matching bit is enough.
        /// </summary>
        private static bool IsFlagSet(Enum value, Enum mask)
        {
            var intValue = Convert.ToInt32(value);
            var intMask = Convert.ToInt32(mask);
            return (intValue & intMask) != 0;
        }

        /// <summary>
        /// A public delegate field rather than an event, invoked with this presenter as the sender
        /// after every edit.
        /// </summary>
        public EventHandler OnDataChanged;

        /// <summary>
        /// Minimum CPU software revision that shows the output mode row.
        /// </summary>
        private static readonly Revision DeviceWithOutputModeVisible = new Revision(1, 6);

        private void UpdateViewAfterChange()
        {
            // The write button is updated before subscribers are notified, so a handler reading
            // the view sees the current button state.
            LocalValidateData();

            OnDataChanged?.Invoke(this, new EventArgs());
        }

        private void LocalValidateData()
        {
            _view.BtnWriteEnabled = DataValid;
        }

        /// <summary>
        /// Exposes the edited working copy, not the device's stored flags.
        /// </summary>
        public AlarmConfigFlags AlarmConfigFlagsPlugin
        {
            get
            {
                return alarmConfiguration;
            }
        }

        public delegate void OnUpdateViewDelegate(IMPC5Device device);
        /// <summary>
        /// Receives the device that was just displayed, which can be a loaded serialize proxy
        /// rather than Device.
        /// </summary>
        public event OnUpdateViewDelegate OnUpdateView;      

        private void RaiseOnUpdateViewEvent(IMPC5Device device)
        {
            OnUpdateView?.Invoke(device);
        }

        /// <summary>
        /// Finds the table entry that shares the longest prefix with the product ID text and
        /// returns its trimmed name.
        /// </summary>
        private static string GetProductNameFromProductId(ProductId productId)
        {
            var listProductId = new[]
            {
                Tuple.Create("000100040002000000000000000188", "APC-2000ALW Safety\t"),
                Tuple.Create("000200040002000000000000000185", "APR-2000ALW Safety\t"),
                Tuple.Create("000300050000000000000000000104", "Li-24L Safety\t    "),
                Tuple.Create("000400050000000000000000000198", "Li-24G Safety\t    "),
                Tuple.Create("000300050003000000000000000126", "LI-24L Safety       "),
                Tuple.Create("000400060003000000000000000189", "LI-24G Safety       "),
                Tuple.Create("000500070004000000000000000130", "APC-2000ALW N\t    "),
                Tuple.Create("000500070004000000000001000178", "APC-2000ALW Exi\t    "),
                Tuple.Create("000500080002000000000002000148", "APC-2000ALW Exd\t    "),
                Tuple.Create("000500040002000000000002000175", "APC-2000ALW Exi+Exd\t"),
                Tuple.Create("000500070004000000000003000177", "APC-2000ALW N       "),
                Tuple.Create("000500070004000000000004000128", "APC-2000ALW Exi     "),
                Tuple.Create("000500080002000000000005000195", "APC-2000ALW Exd     "),
                Tuple.Create("000600070004000000000000000127", "APR-2000ALW N\t    "),
                Tuple.Create("000600070004000000000001000175", "APR-2000ALW Exi\t    "),
                Tuple.Create("000600080002000000000002000145", "APR-2000ALW Exd\t    "),
                Tuple.Create("000600040002000000000002000172", "APR-2000ALW Exi+Exd\t"),
                Tuple.Create("000600070004000000000003000174", "APR-2000ALW N       "),
                Tuple.Create("000600070004000000000004000125", "APR-2000ALW Exi     "),
                Tuple.Create("000600080002000000000005000192", "APR-2000ALW Exd     "),
                Tuple.Create("000700070004000000000000000124", "APR-2200ALW N\t    "),
                Tuple.Create("000700070004000000000001000172", "APR-2200ALW Exi\t    "),
                Tuple.Create("000700080002000000000002000142", "APR-2200ALW Exd\t    "),
                Tuple.Create("000700040002000000000002000169", "APR-2200ALW Exi+Exd "),
                Tuple.Create("000800070004000000000000000121", "APR-2000GALW N\t    "),
                Tuple.Create("000800070004000000000001000169", "APR-2000GALW Exi\t"),
                Tuple.Create("000800080002000000000002000139", "APR-2000GALW Exd\t"),
                Tuple.Create("000800040002000000000002000166", "APR-2000GALW Exi+Exd"),
                Tuple.Create("000900070004000000000000000118", "APR-2000YALW N\t    "),
                Tuple.Create("000900070004000000000001000166", "APR-2000YALW Exi\t"),
                Tuple.Create("000900080002000000000002000136", "APR-2000YALW Exd\t"),
                Tuple.Create("000900040002000000000002000163", "APR-2000YALW Exi+Exd"),
                Tuple.Create("001000070004000000000000000115", "APC-2000ALW/L\t    "),
                Tuple.Create("001000070004000000000001000163", "APC-2000ALW/L Exi\t"),
                Tuple.Create("001100070004000000000000000112", "APR-2000ALW/L\t    "),
                Tuple.Create("001100070004000000000001000160", "APR-2000ALW/L Exi\t"),
                Tuple.Create("001200070004000000000000000109", "APR-2200ALW/L\t    "),
                Tuple.Create("001200070004000000000001000157", "APR-2200ALW/L Exi\t"),
                Tuple.Create("001300070004000000000000000106", "APR-2200ALW/D\t    "),
                Tuple.Create("001300070004000000000001000154", "APR-2200ALW/D Exi\t"),
            };

            // Starts at the 30-character table key length and shortens the compared prefix by two
            // each round, down to 4. At each length all entries are tried in table order, so a
            // longer match always wins over a shorter one. If no entry matches even the first 4
            // characters, the product ID formatted with " " is returned instead.
            var i = 30;
            var tmp = productId.AsString("");
            while (i >= 4)
            {
                foreach (var p in listProductId)
                {
                    var productIdToCompare = tmp.Substring(0, i);
                    var id = p.Item1.Substring(0, i);
                    if (productIdToCompare.Equals(id))
                    {
                        // TrimEnd strips the tabs and spaces used to pad the names, so only the
                        // name itself is shown.
                        return p.Item2.TrimEnd();
                    }
                }
                i -= 2;
            }

            return productId.AsString(" ");
        }
    }
}
