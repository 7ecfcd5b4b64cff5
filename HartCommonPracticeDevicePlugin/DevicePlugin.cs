/*
 * Adapts a HART device to the plugin host by handing almost every call to a Presenter that owns
 * the GUI and the device data. SetPluginHost hooks host read/write events so the view refreshes
 * from the current device when a transfer ends. The Device setter swaps the device that is shared
 * with the presenter. Accept and Visit run the visitor exchange with other plugins. The decimal
 * point can come from loaded configuration or from visitors, and a configuration flag can block
 * visitors from changing it.
 */
using System;
using System.Collections.Generic;
using HartCommonPracticeDevicePlugin.Resources;
using Resource = HartCommonPracticeDevicePlugin.Resources.Resource;
using HartProcessVariablePlugin;
using CommandTransactionLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using SerializeHelper;
using ValueWithUnitLib;

namespace HartCommonPracticeDevicePlugin
{
    /// <summary>
    /// These key/value attributes are the data the host matches against a device when choosing a
    /// plugin; their values are used as given.
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("Generic", false)]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("DeviceIsNotType", new byte[] { 30, 31 })]
    [PluginAssignment("Priority", 8)]
    public class DevicePlugin : IDevicePlugin, IConfigurableDecimalPointPlugin, IStartPointRadPluginVisitor
    {
        #region Member Variables

        // Created once in the constructor, shared with the presenter, returned by Gui and disposed
        // in Dispose.
        internal PluginGUI MyGui;
        private IPluginHost _host;
        private HartUniversalDevice _device;
        private readonly Presenter _presenter;
        private IStartPointRadPlugin _startPointRadPlugin;
        // Gates only the public DecimalPoint setter; LoadConfig writes the presenter's value
        // directly, bypassing this flag.
        private bool allowSetDecimalPointByVisitors = true;

        #endregion

        #region Constructors

        // A default device exists before any host or device is assigned, but the presenter only
        // receives a device through the Device setter.
        public DevicePlugin()
        {
            _device = new HartUniversalDevice();

            MyGui = new PluginGUI();
            _presenter = new Presenter(MyGui, this);
        }

        public string Name
        {
            get { return Resource.PluginName; }
        }

        #endregion

        #region Public Methods

        #region Data

        private IModem Modem
        {
            // Yields null until SetPluginHost has supplied a host.
            get { return _host == null ? null : _host.Modem; }
        }

        #endregion

        #region Save/LoadConfig

        // Subscriptions are forwarded, so handlers live on the presenter's event rather than on
        // this object.
        public event EventHandler DataChanged
        {
            add { _presenter.OnDataChanged += value; }
            remove { _presenter.OnDataChanged -= value; }
        }

        // Always empty, so none of the keys that LoadConfig reads are produced here.
        public Dictionary<String, String> SaveConfig()
        {
            return new Dictionary<String, String>();
        }

        // Each key is optional, and a missing or unparsable value keeps the current setting:
        // "DecimalPoint"="3" sets 3, while "abc" is ignored. A null dictionary throws on
        // ContainsKey.
        public void LoadConfig(Dictionary<String, String> dValues)
        {
            int decimalPoint;
            if (dValues.ContainsKey("DecimalPoint"))
            {
                if (int.TryParse(dValues["DecimalPoint"], out decimalPoint))
                {
                    // No view refresh follows, unlike the DecimalPoint setter.
                    _presenter.DecimalPoint = decimalPoint;
                }
            }
            bool intAllowSetDecimalPointByVisitors;
            if (dValues.ContainsKey("AllowSetDecimalPointByVisitors"))
            {
                if (bool.TryParse(dValues["AllowSetDecimalPointByVisitors"], out intAllowSetDecimalPointByVisitors))
                {
                    allowSetDecimalPointByVisitors = intAllowSetDecimalPointByVisitors;
                }
            }
        }

        #endregion

        #region GetCommands

        public IDevice Device
        {
            set
            {
                // An IDevice that is not a HartUniversalDevice becomes null, and that null is also
                // passed to the presenter.
                _device = value as HartUniversalDevice;
                _presenter.Device = _device;
            }
        }

        public ICollection<ICommand> GetReadCommands()
        {
            return _presenter.GetReadCommands();
        }

        public ICollection<ICommand> GetWriteCommands()
        {
            return _presenter.GetWriteCommands();
        }

        #endregion

        #region GetReport

        public ReportSection GetReportSection()
        {
            return _presenter.GetReportSection();
        }

        #endregion

        #region SetPluginHost

        public void SetPluginHost(IPluginHost pluginHost)
        {
            // Handlers are removed from the previous host first, so calling this again does not
            // attach them twice.
            if(_host != null)
            {
                _host.OnStartRead -= Host_OnStartRead;
                _host.OnStartWrite -= Host_OnStartWrite;

                _host.OnEndRead -= UpdateView;
                _host.OnEndWrite -= UpdateView;
            }

            if (pluginHost != null)
            {
                _host = pluginHost;

                _host.OnStartRead += Host_OnStartRead;
                _host.OnStartWrite += Host_OnStartWrite;

                // The end of either a read or a write redraws the view from _device.
                _host.OnEndRead += UpdateView;
                _host.OnEndWrite += UpdateView;
            }
            _presenter.Host = _host;
        }

        public static void Host_OnStartWrite(object sender)
        {
        }

        public static void Host_OnStartRead(object sender)
        {
        }

        #endregion

        #region Data Valid/Changed

        public bool IsDataValid
        {
            get { return _presenter.DataValid; }
        }

        public bool IsDataChanged
        {
            get { return _presenter.DataChanged; }
        }

        #endregion

        #region View

        private void UpdateView(object sender)
        {
            _presenter.UpdateView(_device);
        }

        #endregion

        #region PluginVisitor

        public void Accept(PluginVisitor visitor)
        {
            // A visitor implementing both interfaces gets both Visit calls, the common-practice
            // one first.
            var commonPracticePluginVisitor = visitor as ICommonPracticeDevicePluginVisitor;
            if (commonPracticePluginVisitor != null)
            {
                commonPracticePluginVisitor.Visit(this);
            }

            var decimalPointVisitor = visitor as IConfigurableDecimalPointPluginVisitor;
            if (decimalPointVisitor != null)
            {
                decimalPointVisitor.Visit(this);
            }
        }

        #endregion

        #region ICommonPracticeDevicePlugin

        public void ReadValuesFromCommand15()
        {
            // A single Command15 transaction on the current modem and device; _host is
            // dereferenced directly, so SetPluginHost must have supplied a host first.
            ICommand command = new HartLongCommandTransaction(Modem, _device, new Command15(_device));
            _host.DoCommands(new[] { command });
        }

        public UnitsCodes GetUnitCode()
        {
            return _presenter.PVUnitsCode;
        }

        public double GetLowerPressureRange()
        {
            // Unwraps the presenter's value-with-unit to its bare number; the unit is available
            // separately through GetUnitCode.
            return _presenter.LowerRangeValue.Value;
        }

        public double GetUpperPressureRange()
        {
            return _presenter.UpperRangeValue.Value;
        }

        public TransferFunctionCodes GetTransferFunctionCode()
        {
            return _presenter.TransferFunction;
        }

        public void SetUnitCodes(UnitsCodes[] units)
        {
            // The array is handed to the presenter; ResetUnitCodes calls the parameterless
            // overload instead.
            _presenter.SetUnits(units);
        }

        public void ResetUnitCodes()
        {
            _presenter.SetUnits();
        }

        public void SetTransferFunctionCodes(TransferFunctionCodes[] codesSet)
        {
            _presenter.SetTransferFunctions(codesSet);
        }

        public void ResetTransferFunctionCodes()
        {
            _presenter.SetTransferFunctions();
        }

        public void UpdateView()
        {
            _presenter.UpdateView(_device);
        }

        public object Gui
        {
            get { return MyGui; }
        }

        // The getter returns the presenter's proxy. The setter requires a ProxyViewKeeper, and any
        // other type throws InvalidCastException. Each CommonPracticeDeviceSerializeProxy found in
        // Views is passed on in list order.
        public object DeviceProxy
        {
            get { return _presenter.GetDeviceProxy(); }
            set
            {
                var proxies = (ProxyViewKeeper)value;
                foreach (SerializeProxyDevice proxy in proxies.Views)
                {
                    if (proxy is CommonPracticeDeviceSerializeProxy)
                    {
                        _presenter.SetDeviceProxy(proxy);
                    }
                }
            }
        }

        public int DecimalPoint
        {
            get { return _presenter.DecimalPoint; }
            // Does nothing when the value is unchanged or visitors are disallowed; otherwise it
            // stores the value and refreshes the view.
            set
            {
                if (_presenter.DecimalPoint != value && allowSetDecimalPointByVisitors)
                {
                    _presenter.DecimalPoint = value;
                    _presenter.UpdateView();
                }
            }
        }

        public IStartPointRadPlugin StartPointRadPlugin
        {
            get { return _startPointRadPlugin; }
            // Every assignment, including null, raises StartPointRadPluginChanged.
            private set
            {
                _startPointRadPlugin = value; 
                OnStartPointRadPluginChanged();
            }
        }

        public event EventHandler StartPointRadPluginChanged;

        protected virtual void OnStartPointRadPluginChanged()
        {
            if (StartPointRadPluginChanged != null)
            {
                StartPointRadPluginChanged(this, EventArgs.Empty);
            }
        }

        // Subscribing to Disposed lets the stored reference be cleared when that plugin goes away;
        // a null plugin throws here.
        public void Visit(IStartPointRadPlugin plugin)
        {
            StartPointRadPlugin = plugin;
            plugin.Disposed += StartPointRadPluginOnDisposed;
        }

        private void StartPointRadPluginOnDisposed(object sender, EventArgs eventArgs)
        {
            // Unsubscribes before clearing, and the clearing assignment raises the changed event.
            StartPointRadPlugin.Disposed -= StartPointRadPluginOnDisposed;
            StartPointRadPlugin = null;
        }

        // Only the GUI and the presenter are disposed; host event subscriptions stay attached.
        public void Dispose()
        {
            MyGui?.Dispose();
            _presenter?.Dispose();
        }

        #endregion

        #endregion

    }
}
