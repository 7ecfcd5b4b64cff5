/*
 * Connects one HART universal device to the host's plugin interfaces through three parts: a GUI, a
 * Presenter that holds the user's edited values, and an identification model that handles
 * discovery. The host supplies the modem and its read and write lifecycle events through
 * SetPluginHost. When a read or write ends, the presenter redraws the GUI from the current device.
 * Read and write command lists are built from that device and from the presenter's edited values,
 * and each command is wrapped in a HartLongCommandTransaction over the host's modem.
 * Identification, status and verification calls are passed unchanged to the identification model.
 */
using System;
using System.Collections.Generic;

using InterfacesLib;
using CommandTransactionLib;
using HartUniversalCommandsLib;
using HartUniversalDevicePlugin.Identyfication;
using HartUniversalDevicePlugin.Resources;
using Resource = HartUniversalDevicePlugin.Resources.Resource;
using SerializeHelper;

namespace HartUniversalDevicePlugin
{
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("Generic", true)]
    [PluginAssignment("Priority", 0)]
    public class DevicePlugin : IDevicePlugin, IDeviceIdentificationPlugin, IDeviceTagIdentificationPlugin, IHartUniversalDevicePluginAPI
    {
        #region Fields

        /// <summary>
        /// The presenter drives the GUI and also holds the edited values that GetWriteCommands
        /// sends, which are not yet written.
        /// </summary>
        private readonly Presenter _presenter;
        private readonly PluginGUI _myGui;
        private readonly IdentyficationModel _identyfication;

        /// <summary>
        /// Starts as a fresh device and is replaced by the IDevicePlugin.Device setter. Read and
        /// write commands are always built against whichever instance is current.
        /// </summary>
        private HartUniversalDevice _device;
        /// <summary>
        /// Null until SetPluginHost receives a host. While it is null, Modem is null and both
        /// command lists come back empty.
        /// </summary>
        private IPluginHost _host;
        #endregion //Fields

        #region Constructors

        public DevicePlugin()
        {
            // The lambda makes the identification model read the host each time it needs it, so it
            // sees a host set later by SetPluginHost rather than the null present now.
            _identyfication = new IdentyficationModel(() => _host);
            _device = new HartUniversalDevice();

            _myGui = new PluginGUI();
            // The presenter receives this plugin as its IDevicePlugin, so its Read and Write
            // buttons call back into GetReadCommands and GetWriteCommands. The presenter's own
            // device stays null until the Device setter runs.
            _presenter = new Presenter(_myGui, this);
        }

        /// <summary>
        /// Subscribers are stored on the presenter's delegate. The presenter invokes it after each
        /// edit of the preambles, polling address, sensor serial number or final assembly number.
        /// </summary>
        public event EventHandler DataChanged
        {
            add {_presenter.OnDataChanged += value; }
            remove {_presenter.OnDataChanged -= value; }
        }

        /// <summary>
        /// Identyfies if the Data are valid.
        /// </summary>
        public bool IsDataValid
        {
            get { return _presenter.DataValid; }
        }

        /// <summary>
        /// Identyfies if the data has been changed
        /// </summary>
        public bool IsDataChanged
        {
            get { return _presenter.DataChanged; }
        }

        #endregion //Constructors

        #region Private Properties

        private IModem Modem
        {
            // The null-conditional lets callers test for a missing host and a missing modem with a
            // single null check.
            get { return _host?.Modem; }
        }

        #endregion //Private Properties

        #region IDevicePlugin

        IDevice IDevicePlugin.Device
        {
            set
            {
                // Values of any other IDevice type are ignored, and the previous device stays in
                // use everywhere.
                if (value is HartUniversalDevice d)
                {
                    _device = d;

                    // All three holders get the same instance, so the view, the identification
                    // model and the command lists work on one device.
                    _presenter.Device = d;
                    _identyfication.Device = d;
                }
            }
        }

        public void SetPluginHost(IPluginHost pluginHost)
        {
            // Detaching from the previous host first stops a host switch from leaving handlers on
            // two hosts, or attaching them twice to the same one.
            if (_host != null)
            {
                _host.OnStartRead -= Host_OnStartRead;
                _host.OnStartWrite -= Host_OnStartWrite;
                _host.OnEndRead -= UpdateView;
                _host.OnEndWrite -= UpdateView;
            }
            // With a null argument the old handlers are removed, but _host still references the
            // old host, so Modem keeps reading from it.
            if (pluginHost == null)
            {
                return;
            }
            _host = _presenter.Host = pluginHost;

            _host.OnStartRead += Host_OnStartRead;
            _host.OnStartWrite += Host_OnStartWrite;
            // Both end events redraw the view from _device, so values just read or written appear
            // in the GUI.
            _host.OnEndRead += UpdateView;
            _host.OnEndWrite += UpdateView;
        }

        private void UpdateView(object sender)
        {
            _presenter.UpdateView(_device);
        }

        public static void Host_OnStartWrite(object sender)
        {

        }

        public static void Host_OnStartRead(object sender)
        {

        }

        /// <summary>
        /// return collection of Commands for filling the block full of data after READING the block.
        /// </summary>
        /// <returns></returns>
        public ICollection<ICommand> GetReadCommands()
        {
            // Returns the shared empty collection when there is no host, no modem or no device, so
            // callers never get null.
            if (Modem == null || _device == null)
                return CommandsCollection.Empty;

            List<ICommand> commands = new List<ICommand>{
				new HartLongCommandTransaction(Modem, _device, new Command14(_device)),
			    new HartLongCommandTransaction(Modem, _device, new Command15(_device)),
				new HartLongCommandTransaction(Modem, _device, new Command16(_device)),
				new HartLongCommandTransaction(Modem, _device, new Command48(_device))
			};

            // Command7 is added only above revision 5. Revision 7 gives five transactions;
            // revision 5 gives only the first four.
            if (_device.UniversalCommandRevision > 5)
            {
                commands.Add(new HartLongCommandTransaction(Modem, _device, new Command7(_device)));
            }

            return commands;
        }

        /// <summary>
        /// return commands for filling the device full of data AFTER WRITING the block. 
        /// </summary>
        /// <returns></returns>
        public ICollection<ICommand> GetWriteCommands()
        {
            if (Modem == null || _device == null)
                return CommandsCollection.Empty;

            // The written values come from the presenter's edited copy, not from _device, which
            // still holds the values last read back.
            var commands = new List<ICommand>
            {
                new HartLongCommandTransaction(Modem, _device, new Command6(_device, _presenter.PollingAddress, _presenter.LoopCurrentEnabled)),
                new HartLongCommandTransaction(Modem, _device, new Command19(_device, _presenter.FinalAssemblyNumber)),
                new HartLongCommandTransaction(Modem, _device, new Command59(_device, _presenter.NumberOfPreambles))
            };
            // Command49 is sent only when the edited serial number differs from the device's
            // value. For example, an edit of 1234 against a device that reports 1234 adds nothing.
            if (_presenter.SensorSerialNumber != _device.SensorSerialNumber)
            {
                commands.Add(new HartLongCommandTransaction(Modem, _device, new Command49(_device, _presenter.SensorSerialNumber)));
            }

            return commands;
        }

        /// <summary>
        /// Get ReportSection buid from current configuration values
        /// </summary>
        public ReportSection GetReportSection()
        {
            return _presenter.GetReportSection();
        }

        /// <summary>
        /// Save sensor configuration
        /// </summary>
        public Dictionary<string, string> SaveConfig()
        {
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// Load sensor configuration
        /// </summary>
        public void LoadConfig(Dictionary<string, string> dValues)
        {

        }

        /// <summary>
        /// return the plugin Name
        /// </summary>
        public string Name
        {
            get { return Resource.PluginName; }
        }

        #endregion

        #region IDeviceIdentificationPlugin

        IDevice IDeviceIdentificationPlugin.Device
        {
            get { return _identyfication.Device; }
        }

        public IList<ICommand> GetIdentificationCommands(int[] addresses)
        {
            return _identyfication.GetIdentificationCommands(addresses);
        }

        public IList<ICommand> GetIdentificationCommands(Type[] availablePlugins)
        {
            return _identyfication.GetIdentificationCommands(availablePlugins);
        }

        bool IDeviceIdentificationPlugin.IsExtensionPlugin(Type plugin)
        {
            return _identyfication.IsExtensionPlugin(plugin);
        }

        public IList<ICommand> GetIdentificationCommands(string tag)
        {
            return _identyfication.GetIdentificationCommands(tag);
        }

        public void Accept(PluginVisitor visitor)
        {
            // Only visitors that implement IHartUniversalDevicePluginVisitor are dispatched to.
            // Any other visitor is ignored without an error.
            if (visitor is IHartUniversalDevicePluginVisitor)
                (visitor as IHartUniversalDevicePluginVisitor).Visit(this);
        }

        #endregion IDeviceIdentificationPlugin

        #region IPlugin Members

        /// <summary>
        /// device's graphic user interface
        /// </summary>
        public object Gui
        {
            get { return _myGui; }
        }

        #endregion IPlugin Members

        #region IAcceptable Members

        /// <summary>
        /// provides serializable proxy device for plugin's device
        /// </summary>
        public object DeviceProxy
        {
            // Returns the presenter's live proxy object, which holds the pending edited values.
            get { return _presenter.GetProxyDevice(); }
            set
            {
                // The value must be a ProxyViewKeeper or the cast throws InvalidCastException.
                // Each HartUniversalDeviceSerializeProxy found is shown in turn, so the last one
                // is what stays displayed.
                foreach(SerializeProxyDevice view in ((ProxyViewKeeper)value).Views)
                {
                    if (view is HartUniversalDeviceSerializeProxy)
                    {
                        _presenter.SetProxyDevice(view);
                    }
                }
            }
        }

        #endregion IAcceptable Members

        string IDeviceIdentificationPlugin.GetShortDeviceStatus()
        {
            return _identyfication.GetShortDeviceStatus();
        }


        string IDeviceIdentificationPlugin.GetLongDeviceStatus()
        {
            return _identyfication.GetLongDeviceStatus();
        }

        bool IDeviceIdentificationPlugin.Verify(object proxyViewKeeper)
        {
            return _identyfication.Verify(proxyViewKeeper);
        }

        IDevice IDeviceIdentificationPlugin.CreateDevice(object proxyViewKeeper)
        {
            return _identyfication.CreateDevice(proxyViewKeeper);
        }

        public bool SensorSerialNumberReadOnly
        {
            get => _presenter.SensorSerialNumberReadOnly;
            set => _presenter.SensorSerialNumberReadOnly = value;
        }

        /// <summary>
        /// The tag-based identification interface shares its implementation with the public tag
        /// overload.
        /// </summary>
        IList<ICommand> IDeviceTagIdentificationPlugin.GetIdentificationCommands(string tag)
        {
            return GetIdentificationCommands(tag);
        }
    }
}
