/*
 * Device plug-in for HART devices that match the manufacturer and device-type attributes. It wires
 * a PluginGui and a Presenter together and builds the HART command transactions for reading and
 * writing. Through the visitor methods it adjusts other plug-ins (unit lists, LCD flag,
 * serial-number lock, process-variable names) and undoes most of these changes when the GUI is
 * disposed. The host should be set before the device, because the Device setter copies the current
 * host into the presenter. After that, the end of each host read or write refreshes the view from
 * the shared device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using APC2kDevicePlugin;
using CommandTransactionLib;
using HartCommonPracticeDevicePlugin;
using HartProcessVariablePlugin;
using HartUniversalCommandsLib;
using HartUniversalDevicePlugin;
using InterfacesLib;
using LCDConfiguratorPlugin;
using Mpc5CommandsLib;
using MpcCommandsLib;
using SerializeHelper;

namespace APC2kAlwDevicePlugin
{

    [ PluginAssignment("Protocol", "Hart") ]
    [ PluginAssignment("ManufacturerId", (byte)14) ]
    [ PluginAssignment("DeviceType", (byte)123) ]
    [ PluginAssignment("DeviceType", (byte)120) ]
    [ PluginAssignment("DeviceType", (byte)119) ]
    [ PluginAssignment("DeviceType", (byte)118) ]
    [ PluginAssignment("Priority", 10) ]
    public class DevicePlugin : IDevicePlugin,
        ICommonPracticeDevicePluginVisitor,
        ILCDConfiguratorPluginVisitor,
        IHartUniversalDevicePluginVisitor,
        IHartProcessVariablePluginVisitor,
        IStartPointRadPlugin
    {
        #region Fields

        private readonly PluginGui _pluginGui;
        private readonly Presenter _presenter;
        private readonly Dictionary<string, string> _lConfigValues;
        private readonly LongTagCommandFactory _longTagFactory;
        private Mpc5Device _device;
        private IPluginHost _host;
        private StartPointRad _startPointRad;
        private IHartProcessVariablePluginAPI _hartProcessVariablePlugin;
        // The pressure units and transfer functions offered on the common practice tab; the same
        // sets as the APC-2000 plug-in gives it, each unit code once.
        private static readonly UnitsCodes[] UnitsSet =
        {
            UnitsCodes.InH2O,
            UnitsCodes.in_H2O_4_degrees_C,
            UnitsCodes.FtH2O,
            UnitsCodes.ft_H2O_4_degrees_C,
            UnitsCodes.mmH2O,
            UnitsCodes.mm_H2O_4_degrees_C,
            UnitsCodes.m_H2O_4_degrees_C,
            UnitsCodes.InHg,
            UnitsCodes.kPA,
            UnitsCodes.MPa,
            UnitsCodes.hPa,
            UnitsCodes.bar,
            UnitsCodes.mbar,
            UnitsCodes.mmHg,
            UnitsCodes.torr,
            UnitsCodes.psi,
            UnitsCodes.g_SqCm,
            UnitsCodes.kg_SqCm,
            UnitsCodes.ATM,
            UnitsCodes.cmH2O_4_degrees_C,
            UnitsCodes.dP_cmWC20C
        };
        /// <summary>
        /// Every value the enum defines, in the order Enum.GetValues returns them (sorted by
        /// value), so the common practice tab offers all transfer functions.
        /// </summary>
        private static readonly HartUniversalCommandsLib.TransferFunctionCodes[] TransferFunctionCodes =
            (HartUniversalCommandsLib.TransferFunctionCodes[])Enum.GetValues(typeof(HartUniversalCommandsLib.TransferFunctionCodes));
        private ILCDConfiguratorPluginAPI _lcdConfigPlugin;
        private IHartUniversalDevicePluginAPI _hartUniversalDevicePlugin;

        #endregion

        #region Constructor

        /// <summary>
        /// Hooking the GUI's Disposed event here means that closing the form runs OnDisposed, which
        /// restores the names this plug-in changed elsewhere.
        /// </summary>
        public DevicePlugin()
        {
            _pluginGui = new PluginGui();
            _presenter = new Presenter(_pluginGui, this);
            _lConfigValues = new Dictionary<string, string>();
            _pluginGui.Disposed += (sender, args) => OnDisposed();
            _longTagFactory = new LongTagCommandFactory();
        }

        #endregion

        #region IDevicePlugin

        /// <summary>
        /// where device = HartDevice
        /// </summary>
        public IDevice Device
        {
            set
            {
                // A value that is not a HartUniversalDevice becomes null through "as", while a
                // HartUniversalDevice that is not an Mpc5Device throws InvalidCastException.
                _device = (Mpc5Device)(value as HartUniversalDevice);
                _presenter.Device = _device;
                // The presenter gets whatever host is set at this moment, so SetPluginHost must
                // run before this setter.
                _presenter.Host = _host;
                _presenter.UpdateView(_device);
                // The lambda reads the _device field each time it is called, so StartPointRad sees
                // the current device value rather than a copy taken here.
                _startPointRad = new StartPointRad(() => _device.StartPointRad);
            }
        }


        public ICollection<ICommand> GetReadCommands()
        {
            // With no modem or no device, nothing can be sent, so the empty collection is returned
            // instead of transactions.
            if (_host.Modem == null || _device == null)
            {
                return CommandsCollection.Empty;
            }
            // Each of the six commands, including the long-tag read from the factory, is wrapped
            // in a long-frame transaction on the host modem, and they are returned in array order.
            return new HartCommand[]
            {
                new Mpc5CommandsLib.Commands.Command142(_device),
                _longTagFactory.GetReadCommand(_device),
                new Command129(_device),
                new Command231(_device),
                new Mpc5CommandsLib.Commands.Command230(_device),
                new Command237(_device)
            }
             .Select(c => new HartLongCommandTransaction(_host.Modem, _device, c))
             .ToArray();
        }


        public ICollection<ICommand> GetWriteCommands()
        {

            if (_host.Modem == null || _device == null)
                return CommandsCollection.Empty;

            // On devices where IsMpc5Rev3 is true the user's filtration from the presenter is
            // written; on other devices the device's current filtration is sent back unchanged.
            var byteFiltration = _device.IsMpc5Rev3() ? _presenter.Filtration : _device.Filtration;
            return new HartCommand[]
            {
                new Mpc5CommandsLib.Commands.Command141(_device, _presenter.AlarmConfigFlagsPlugin, byteFiltration),
                _longTagFactory.GetWriteCommand(_device, _presenter.LongTag)
            }
            .Select(c => new HartLongCommandTransaction(_host.Modem, _device, c))
            .ToArray();
        }

        public ReportSection GetReportSection() { return _presenter.GetReportSection(); }

        public void SetPluginHost(IPluginHost pluginHost)
        {
            // The handlers are detached from the previous host before the switch, so an old host
            // no longer triggers view updates; passing null just detaches them.
            if (_host != null)
            {
                _host.OnStartRead -= Host_OnStartRead;
                _host.OnStartWrite -= Host_OnStartWrite;
                _host.OnEndRead -= UpdateView;
                _host.OnEndWrite -= UpdateView;
            }
            _host = pluginHost;
            if (_host != null)
            {
                _host.OnStartRead += Host_OnStartRead;
                _host.OnStartWrite += Host_OnStartWrite;
                _host.OnEndRead += UpdateView;
                _host.OnEndWrite += UpdateView;
            }
        }

        private static void Host_OnStartWrite(object sender)
        {
        }

        private static void Host_OnStartRead(object sender)
        {
        }

        /// <summary>
        /// Bound to both end-read and end-write, so the view reflects the device after either
        /// operation.
        /// </summary>
        private void UpdateView(object sender)
        {
            _presenter.UpdateView(_device);
        }

        /// <summary>
        /// Subscriptions go straight to the presenter's event, so handlers receive whatever sender
        /// and arguments the presenter passes.
        /// </summary>
        public event EventHandler DataChanged
        {
            add { _presenter.OnDataChanged += value; }
            remove { _presenter.OnDataChanged -= value; }
        }

        public bool IsDataValid => _presenter.DataValid;

        public bool IsDataChanged => _presenter.DataChanged;

        /// <summary>
        /// Only StartPointRad visitors are handled; any other visitor is ignored.
        /// </summary>
        public void Accept(PluginVisitor visitor)
        {
            if (visitor is IStartPointRadPluginVisitor startPointRadPlugin)
            {
                startPointRadPlugin.Visit(this);
            }
        }
        #endregion

        #region IPlugin

        public object Gui => _pluginGui;

        /// <summary>
        /// Returns the same dictionary every time, and this class never fills it; LoadConfig
        /// likewise ignores its input.
        /// </summary>
        public Dictionary<string, string> SaveConfig() { return _lConfigValues; }

        public void LoadConfig(Dictionary<string, string> dValues) { }

        public string Name => "APC2kDevicePlugin";
        #endregion

        #region ICommonPracticeDevicePluginVisitor

        /// <summary>
        /// Replaces the common practice plug-in's unit and transfer-function lists and restores its
        /// defaults when this GUI is disposed.
        /// </summary>
        public void Visit(HartCommonPracticeDevicePlugin.DevicePlugin plugin)
        {
            plugin.SetUnitCodes(UnitsSet);
            plugin.SetTransferFunctionCodes(TransferFunctionCodes);
            _pluginGui.Disposed += (sender, eventArgs) =>
            {
                plugin.ResetUnitCodes();
                plugin.ResetTransferFunctionCodes();
            };
        }

        #endregion

        #region IDevicePluginTransferProxy

        public object DeviceProxy
        {
            get { return _presenter.GetProxyDevice(); }
            set
            {
                // The value must be a ProxyViewKeeper, otherwise the cast throws. Every view of
                // this proxy type is handed to the presenter in order.
                foreach (SerializeProxyDevice proxyDevice in ((ProxyViewKeeper)value).Views)
                {
                    if (proxyDevice is Apc2KAlwDeviceSerializeProxy)
                    {
                        _presenter.SetProxyDevice(proxyDevice);
                    }
                }
            }
        }
        #endregion

        #region ILCDConfiguratorPluginVisitor

        public void Visit(ILCDConfiguratorPluginAPI plugin)
        {
            _lcdConfigPlugin = plugin;
            // Each call adds another handler, and on every view update the device is cast to
            // IMPC5Device to decide whether it has the new LCD.
            _presenter.OnUpdateView += device =>
            {
                _lcdConfigPlugin.DeviceWithNewLCD = ((IMPC5Device)device).IsMpc5DeviceWithNewLCD();
            };
        }

        #endregion

        #region IHartUniversalDevicePluginVisitor

        public void Visit(IHartUniversalDevicePluginAPI p)
        {
            _hartUniversalDevicePlugin = p;
            // If the serial number is already read-only, it is left alone and no reset is
            // registered, so this plug-in clears only a lock it set itself.
            if (_hartUniversalDevicePlugin.SensorSerialNumberReadOnly)
            {
                return;
            }
            _hartUniversalDevicePlugin.SensorSerialNumberReadOnly = true;
            _pluginGui.Disposed += (a, b) => { _hartUniversalDevicePlugin.SensorSerialNumberReadOnly = false; };
        }

        #endregion

        #region IHartProcessVariablePluginVisitor
        public void Visit(IHartProcessVariablePluginAPI p)
        {
            _hartProcessVariablePlugin = p;
            // Names come from resources and are set back to PV, SV, TV and FV in OnDisposed.
            p.PVName = Properties.Resource.PVName;
            p.SVName = Properties.Resource.SVName;
            p.TVName = Properties.Resource.TVName;
            p.FVName = Properties.Resource.FVName;
        }
        #endregion

        #region IStartPointRadPlugin

        public ICommand GetStartPointRadReadCommand()
        {
            // Unlike GetReadCommands, this returns null rather than an empty collection when there
            // is no modem or device.
            if (_host.Modem == null || _device == null)
                return null;

            return new HartLongCommandTransaction(_host.Modem, _device, new Command243(_device));
        }

        public ICommand GetStartPointRadWriteCommand(string value)
        {
            if (_host.Modem == null || _device == null)
            {
                return null;
            }
            // Set stores the parsed text in _startPointRad, and the explicit float conversion of
            // StartPointRad supplies the value that Command242 writes.
            _startPointRad.Set(value);
            return new HartLongCommandTransaction(_host.Modem, _device,
                new Command242(_device, (float)_startPointRad));
        }

        /// <summary>
        /// Rounded to two decimals and formatted with the current culture; for example, 3.14159
        /// becomes "3.14".
        /// </summary>
        public string StartPointRad => Math.Round(_device.StartPointRad, 2).ToString();

        public bool StartPointRadInvalid(string value)
        {
            // Set overwrites the pending value, so every validity check also changes what a later
            // write would use.
            _startPointRad.Set(value);
            return _startPointRad.Invalid;
        }

        public bool StartPointRadIsChanged(string value)
        {
            // As with the validity check, calling this replaces the stored pending value.
            _startPointRad.Set(value);
            return _startPointRad.IsChanged;
        }

        public bool IsStartPointRadVisibled(HartUniversalCommandsLib.TransferFunctionCodes functionCode)
        {
            // The start point is shown only for the square-root transfer function.
            return functionCode == HartUniversalCommandsLib.TransferFunctionCodes.Square_root;
        }
        #endregion

        #region Dispose

        public event EventHandler Disposed;

        protected virtual void OnDisposed()
        {
            // The default names are restored only if the process-variable visitor ran; subscribers
            // are notified after that.
            if (_hartProcessVariablePlugin != null)
            {
                _hartProcessVariablePlugin.PVName = "PV";
                _hartProcessVariablePlugin.SVName = "SV";
                _hartProcessVariablePlugin.TVName = "TV";
                _hartProcessVariablePlugin.FVName = "FV";
            }
            Disposed?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
