/*
 * Sits between the plugin GUI and a HART universal device. Each edit event from the view is parsed
 * into a serialize proxy, checked against a range, and compared with the device; the resulting
 * invalid and changed flags are pushed back to the view. The proxy therefore holds the pending
 * values that the plugin writes, while device holds the values last read. The Read and Write
 * buttons pass command lists from the owning plugin to the host, with UpdateView as the callback
 * when they complete. The same UpdateView path also fills a separate proxy view that is exported
 * as a report section.
 */
using System;
using System.Linq;

using CommandTransactionLib;
using CommonControls;

using HartUniversalCommandsLib;

using HartUniversalDevicePlugin.Resources;


using InterfacesLib;

using SerializeHelper;

namespace HartUniversalDevicePlugin
{
    class Presenter
    {
        #region Fields

        private IPluginView view;
        private HartUniversalDevice device;
        /// <summary>
        /// Holds the pending edited values. It is rebuilt whenever Device is assigned, which
        /// replaces the previous proxy object and its edits.
        /// </summary>
        HartUniversalDeviceSerializeProxy _deviceSerializeProxy;
        IDevicePlugin plugin;
        IPluginHost host;

        /// <summary>
        /// Raised after an edit of the preambles, polling address, sensor serial number or final
        /// assembly number, but not after a loop-current change.
        /// </summary>
        public EventHandler OnDataChanged;

        /// <summary>
        /// Parse-failure flags. Each is set by its change handler and combined with a range check
        /// in the matching Invalid property; for the final assembly number, the parse flag is the
        /// whole validity rule.
        /// </summary>
        bool numberOfPreamblesParseError = false;
        bool poolingAddressParseError = false;
        bool sensorSerialNumberParseError = false;
        bool finalAssemblyNumberInvalid = false;
        bool sensorSerialNumberReadOnly;
        #endregion

        #region	Nested Members

        public IPluginHost Host
        {
            // Write-only. It must be set before any button click, because both click handlers use
            // it directly.
            set { host = value; }
        }

        #endregion//Nested Members

        #region Private Members

        private void enableControls()
        {
            view.BtnReadEnabled = true;
            view.BtnWriteEnabled = true;
        }

        internal Presenter(IPluginView view, IDevicePlugin plugin)
        {
            this.view = view;
            this.plugin = plugin;

            InitializeView(view);

            // This first proxy is created from the device field while it is still null. The Device
            // setter replaces it once a device is assigned.
            _deviceSerializeProxy = new HartUniversalDeviceSerializeProxy(device);
        }

        private void InitializeView(IPluginView view)
        {
            // A HartUniversalDeviceProxyView, as used for reports, gets labels only. Interactive
            // views also get their edit and button events wired.
            if (!(view is HartUniversalDeviceProxyView))
            {
                view.SensorSerialNumberChange += view_SensorSerialNumberChange;
                view.PoolingAddressChange += view_PollingAddressChange;
                view.LoopCurrentEnabledChange += ViewOnLoopCurrentEnabledChange;
                view.PreamblesChange += view_PreamblesChange;
                view.FinalAssemblyNumberChange += view_FinalAssemblyNumberChange;

                view.OnReadBtnClicked += view_OnReadBtnClicked;
                view.OnWriteBtnClicked += view_OnWriteBtnClicked;
            }

            view.lblDeviceId = CtrlTags.lblDeviceId;
            view.lblDeviceFunctionFlags = CtrlTags.lblDeviceFunctionFlags;
            view.lblFinalAssemblyNumber = CtrlTags.lblFinalAssemblyNumber;
            view.lblHardwareRevision = CtrlTags.lblHardwareRevision;
            view.lblManufacturerDeviceTypeCode = CtrlTags.lblManufacturerDeviceTypeCode;
            view.lblManufacturerIdCode = CtrlTags.lblManufacturerIdCode;
            view.lblNumberOfPreambles = CtrlTags.lblNumberOfPreambles;
            view.lblPoolingAddress = CtrlTags.lblPoolingAddress;
            view.lblPrivateLabelDistributorCode = CtrlTags.lblPrivateLabelDistributorCode;
            view.lblSensorSerialNumber = CtrlTags.lblSensorSerialNumber;
            view.lblSoftwareRevision = CtrlTags.lblSoftwareRevision;
            view.lblTransmitterSpecCmdRev = CtrlTags.lblTransmitterSpecCmdRev;
            view.lblUniversalCommandRevision = CtrlTags.lblUniversalCommandRevision;

            // Evaluated while device may still be null; in that case the loop-current control
            // starts hidden.
            view.LoopCurrentEnabledVisible = LoopCurrentEnabledVisible;
        }

        #endregion PRIVATE

        #region Private Events

        private void view_OnWriteBtnClicked(object sender, EventArgs e)
        {
            // Write commands are built at click time from the current edited values, and
            // UpdateView runs when the host completes them.
            host.DoCommands(plugin.GetWriteCommands(), UpdateView);
        }

        private void view_OnReadBtnClicked(object sender, EventArgs e)
        {
            var commands = plugin.GetReadCommands().ToList();
            // Command0 is appended last, wrapped in a HartShortCommandTransaction unlike the other
            // read commands, and only when both a modem and a device exist.
            if (host.Modem != null && device != null)
            {
                var shortCommandTransaction = new HartShortCommandTransaction(host.Modem, device, new Command0(device));
                commands.Add(shortCommandTransaction);
            }
            host.DoCommands(commands, UpdateView);
        }

        #endregion

        #region INTERNAL

        internal HartUniversalDevice Device
        {
            get { return device; }
            set
            {
                device = value;
                _deviceSerializeProxy = new HartUniversalDeviceSerializeProxy(value);
            }
        }

        internal bool DataValid
        {
            // True only when all four fields pass. Loop current has no validity rule.
            get { return !numberOfPreamblesInvalid && !pollingAddressInvalid && !sensorSerialNumberInvalid && !finalAssemblyNumberInvalid; }
        }

        internal bool DataChanged
        {
            get
            {
                // Loop-current edits are not counted here, even though the view shows a changed
                // flag for them.
                return numberOfPreamblesChanged || pollingAddressChanged ||
                       sensorSerialNumberChanged || finalAssemblyNumberChanged;
            }
        }

        #endregion

        #region Number of Preamble

        bool numberOfPreamblesInvalid
        {
            // The valid range is 3 to 20 inclusive. A value of 2 or 21 is invalid, and so is text
            // that fails to parse.
            get { return numberOfPreamblesParseError || _deviceSerializeProxy.numberOfPreambles < 3 || _deviceSerializeProxy.numberOfPreambles > 20; }
        }

        bool numberOfPreamblesChanged
        {
            get { return _deviceSerializeProxy.numberOfPreambles != device.NumberOfPreambles; }
        }

        void view_PreamblesChange(object sender, TextEventArgs args)
        {
            // The proxy field is overwritten on every call, even when parsing fails, because out
            // arguments are always assigned.
            numberOfPreamblesParseError = !Raport2.Byte.TryParse(args.Value, out _deviceSerializeProxy.numberOfPreambles);
            view.NumberOfPreamblesInvalid = numberOfPreamblesInvalid;
            view.NumberOfPreamblesChanged = numberOfPreamblesChanged;
            UpdateViewAfterChange();
        }

        internal byte NumberOfPreambles { get { return _deviceSerializeProxy.numberOfPreambles; } }

        #endregion

        #region PollingAddress

        bool pollingAddressInvalid
        {
            // Addresses 0 to 15 are valid; 16 or a parse failure is invalid. A byte cannot be
            // negative, so no lower bound is needed.
            get { return poolingAddressParseError || _deviceSerializeProxy.pollingAddress > 15; }
        }

        bool pollingAddressChanged
        {
            get { return _deviceSerializeProxy.pollingAddress != device.PollingAddress; }
        }

        void view_PollingAddressChange(object sender, TextEventArgs args)
        {
            poolingAddressParseError = !Raport2.Byte.TryParse(args.Value, out _deviceSerializeProxy.pollingAddress);
            view.PollingAddressInvalid = pollingAddressInvalid;
            view.PollingAddressChanged = pollingAddressChanged;
            UpdateViewAfterChange();
        }

        internal byte PollingAddress { get { return _deviceSerializeProxy.pollingAddress; } }

        #endregion

        #region LoopCurrentEnabled

        internal bool LoopCurrentEnabled
        {
            get { return _deviceSerializeProxy.LoopCurrentEnabled; }
        }

        internal bool LoopCurrentEnabledVisible
        {
            get
            {
                // A null device counts as revision 0. Revision 6 or higher shows the control;
                // revision 5 does not.
                int p = (int?) device?.UniversalCommandRevision ?? 0;
                const int q = 5;
                return p > q;
            }
        }

        bool LoopCurrentEnabledChanged
        {
            get { return _deviceSerializeProxy.LoopCurrentEnabled != device.LoopCurrentEnabled; }
        }

        void ViewOnLoopCurrentEnabledChange(object sender, EventArgs e)
        {
            // Not validate data, nothing to validate.

            _deviceSerializeProxy.LoopCurrentEnabled = view.LoopCurrentEnabled;
            // Only the changed flag is refreshed. This field triggers neither validation nor
            // OnDataChanged.
            view.LoopCurrentEnabledChanged = LoopCurrentEnabledChanged;
        }

        #endregion

        #region Sensor serial number
        bool sensorSerialNumberInvalid
        {
            // The limit 1 << 24 is 16777216, so 16777215 is the largest accepted serial number.
            get { return sensorSerialNumberParseError || _deviceSerializeProxy.sensorSerialNumber >= 1 << 24; }
        }

        bool sensorSerialNumberChanged
        {
            get { return _deviceSerializeProxy.sensorSerialNumber != device.SensorSerialNumber; }
        }

        void view_SensorSerialNumberChange(object sender, TextEventArgs args)
        {
            sensorSerialNumberParseError = !Raport2.UInt32.TryParse(args.Value, out _deviceSerializeProxy.sensorSerialNumber);
            view.SensorSerialNumberInvalid = sensorSerialNumberInvalid;
            view.SensorSerialNumberChanged = sensorSerialNumberChanged;
            UpdateViewAfterChange();
        }

        internal uint SensorSerialNumber { get { return _deviceSerializeProxy.sensorSerialNumber; } }

        #endregion

        #region FinalAssemblyNumber

        bool finalAssemblyNumberChanged
        {
            get { return _deviceSerializeProxy.finalAssemblyNumber != device.FinalAssemblyNumber; }
        }

        void view_FinalAssemblyNumberChange(object sender, TextEventArgs e)
        {
            // Any value that parses as a uint is accepted; this field has no range check.
            finalAssemblyNumberInvalid = !Raport2.UInt32.TryParse(e.Value, out _deviceSerializeProxy.finalAssemblyNumber);
            view.FinalAssemblyNumberChanged = finalAssemblyNumberChanged;
            view.FinalAssemblyNumberInvalid = finalAssemblyNumberInvalid;
            UpdateViewAfterChange();
        }

        internal uint FinalAssemblyNumber { get { return _deviceSerializeProxy.finalAssemblyNumber; } }

        #endregion

        #region IView

        /// <summary>
        /// Displays the given device's values, while the changed and invalid flags still compare
        /// the proxy with the stored device field.
        /// </summary>
        public void UpdateView(IHartUniversalDevice device)
        {
            UpdateView(device, view);
        }

        public void UpdateView(IPluginView view)
        {
            UpdateView(device, view);
        }

        public void UpdateView()
        {
            UpdateView(view);
        }

        /// <summary>
        /// Nothing in the view is touched when device is null.
        /// </summary>
        internal void UpdateView(IHartUniversalDevice device, IPluginView view)
        {
            if (device != null)
            {
                // LoopCurrentEnabledVisible reads the device field, not this parameter, so
                // visibility follows the stored device even when a different device is being
                // displayed.
                var isLoopCurrentEnabledVisible = LoopCurrentEnabledVisible;

                enableControls();

                view.ManufacturerIdCode = ManufacturerNames.GetName(device.ManufacturerIdentificationCode);
                view.ManufacturerDeviceTypeCode = DeviceTypeNames.GetName(
                    device.ManufacturerIdentificationCode,
                    device.ManufacturerDeviceTypeCode,
                    device.HardwareRevision);

                // Zero-padded to at least six digits; for example, 42 becomes 000042.
                view.DeviceId = device.DeviceIdNumber.ToString("000000");
                view.UniversalCommandRevision = device.UniversalCommandRevision.ToString();
                view.SoftwareRevision = device.SoftwareRevision.ToString();
                view.TransmitterSpecCmdRev = device.TransmitterSpecificCmdRevision.ToString();
                // The shift keeps the bits above the low three and the mask keeps the low two. For
                // example, 26 (binary 11010) shows as 3.2.
                view.HardwareRevision = (device.HardwareRevision >> 3) + "." + (device.HardwareRevision & 3);

                view.DeviceFunctionFlags = device.DeviceFunctionFlags.ToString();
                // The text fields receive the displayed device's values, not the pending proxy
                // values.
                view.NumberOfPreambles = device.NumberOfPreambles.ToString();
                view.PrivateLabelDistributorCode = device.PrivateLabelDistributorCode.ToString();
                view.FinalAssemblyNumber = device.FinalAssemblyNumber.ToString();
                view.SensorSerialNumber = device.SensorSerialNumber.ToString();
                view.PoolingAddress = device.PollingAddress.ToString();
                view.LoopCurrentEnabled = device.LoopCurrentEnabled;
                view.LoopCurrentEnabledVisible = isLoopCurrentEnabledVisible;

                // The flags are recomputed from the current proxy, so edits that still differ from
                // the stored device stay marked as changed.
                view.NumberOfPreamblesChanged = numberOfPreamblesChanged;
                view.NumberOfPreamblesInvalid = numberOfPreamblesInvalid;
                view.FinalAssemblyNumberChanged = finalAssemblyNumberChanged;
                view.FinalAssemblyNumberInvalid = finalAssemblyNumberInvalid;
                view.SensorSerialNumberChanged = sensorSerialNumberChanged;
                view.SensorSerialNumberInvalid = sensorSerialNumberInvalid;
                view.PollingAddressChanged = pollingAddressChanged;
                view.PollingAddressInvalid = pollingAddressInvalid;
                view.LoopCurrentEnabledChanged = LoopCurrentEnabledChanged;
            }
        }

        #endregion

        #region Internal IAcceptable

        public SerializeProxyDevice GetProxyDevice()
        {
            return _deviceSerializeProxy;
        }

        public void SetProxyDevice(SerializeProxyDevice device)
        {
            // The cast gives null for a proxy that does not implement IHartUniversalDevice, and
            // then nothing is shown. The stored device and proxy are left unchanged in every case.
            UpdateView(device as IHartUniversalDevice);
        }

        public ReportSection GetReportSection()
        {
            // A new proxy view gets labels and values from the stored device, without edit events
            // wired, and is then exported. The GUI view is not touched.
            HartUniversalDeviceProxyView valueView = new HartUniversalDeviceProxyView();
            InitializeView(valueView);
            UpdateView(valueView);

            return valueView.ExportSection();
        }
        #endregion

        #region Events

        void UpdateViewAfterChange()
        {
            // Write stays disabled while any of the four validated fields is invalid.
            LocalValidateData();

            if (OnDataChanged != null)
                OnDataChanged(this, EventArgs.Empty);
        }

        private void LocalValidateData()
        {
            view.BtnWriteEnabled = DataValid;
        }

        #endregion

        public bool SensorSerialNumberReadOnly
        {
            get { return sensorSerialNumberReadOnly; }
            set
            {
                // The value is kept here for the getter and forwarded to the view on each set.
                sensorSerialNumberReadOnly = value;
                view.SensorSerialNumberReadOnly = value;
            }
        }
    }
}
