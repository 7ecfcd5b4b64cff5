/*
 * Attaches a status view to HART devices matched by the attributes below. The constructor builds a
 * GUI and a presenter around it. The device and host given to the plugin are passed on to that
 * presenter, and its view is refreshed each time the host raises its end-of-read event. The plugin
 * adds no read or write commands, always reports its data as valid and unchanged, and saves a
 * configuration dictionary that nothing here fills.
 */
namespace Li24HartStatusPlugin
{
    using System.Collections.Generic;

    using CommandTransactionLib;

    using HartUniversalCommandsLib;
    using InterfacesLib;

    using Li24HartCommandsLib;

    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("DeviceType", (byte)122)]
    [PluginAssignment("DeviceType", (byte)121)]
    [PluginAssignment("DeviceType", (byte)117)]
    [PluginAssignment("DeviceType", (byte)116)]
    [PluginAssignment("Priority", 18)]
    public class DevicePlugin : IDevicePlugin
    {
        #region Private fields

        private readonly Dictionary<string, string> _dConfigValues;

        private readonly PluginGui _gui;

        private readonly Presenter _presenter;

        private Li24HartDevice _device;

        private IPluginHost _host;

        #endregion

        public DevicePlugin()
        {
            _gui = new PluginGui();
            // The presenter is bound to this exact GUI instance, and the Gui property later
            // returns that same instance to the host.
            _presenter = new Presenter(_gui);
            _dConfigValues = new Dictionary<string, string>();
        }

        #region Public Properties

        #region IDevicePlugin members

        public IDevice Device
        {
            set
            {
                // A value that is not a HartUniversalDevice becomes null through "as", and casting
                // null succeeds, so the device is cleared. A HartUniversalDevice that is not a
                // Li24HartDevice throws InvalidCastException here.
                _device = (Li24HartDevice)(value as HartUniversalDevice);
                _presenter.Device = _device;
            }
        }

        #endregion

        #region IPlugin members

        public ICollection<ICommand> GetReadCommands()
        {
            // No commands of its own are added, so the view depends on data that the host's reads
            // put into the device.
            return CommandsCollection.Empty;
        }

        public ICollection<ICommand> GetWriteCommands()
        {
            return CommandsCollection.Empty;
        }

        public ReportSection GetReportSection()
        {
            return _presenter.GetReportSection();
        }

        public void SetPluginHost(IPluginHost pluginHost)
        {
            // Unsubscribing from the old host first means a replaced host stops refreshing this
            // view, and calling this method twice with the same host does not attach the handler
            // twice.
            if (_host != null)
            {
                _host.OnEndRead -= new EndReadHandler(host_OnEndRead);
            }

            // The field and the presenter always get the same host. Passing null detaches the
            // plugin and skips the subscription below.
            _host = _presenter.Host = pluginHost;
            
            if (_host != null)
            {
                _host.OnEndRead += new EndReadHandler(host_OnEndRead);
            }
        }

        /// <summary>
        /// Обработчик события завершения операции чтения.
        /// </summary>
        /// <param name="sender">Объект, вызвавший событие.</param>
        private void host_OnEndRead(object sender)
        {
            // обновить данные представления
            _presenter.UpdateView(_device);
        }

        public event System.EventHandler DataChanged;

        #endregion

        #region IAcceptable members

        public bool IsDataValid
        {
            get
            {
                return true;
            }
        }

        public bool IsDataChanged
        {
            get
            {
                return false;
            }
        }

        public void Accept(PluginVisitor visitor)
        {
        }

        #endregion

        #region IConfigurable members

        public Dictionary<string, string> SaveConfig()
        {
            // Returns the same dictionary object on every call, and no code in this class adds
            // entries to it.
            return _dConfigValues;
        }

        public void LoadConfig(Dictionary<string, string> dValues)
        {
        }

        #endregion

        #region IPlugin members

        public string Name
        {
            get
            {
                return "Li24HartStatusPlugin";
            }
        }

        public object Gui
        {
            get
            {
                return _gui;
            }
        }

        public object DeviceProxy 
        {
            get
            {
                return null;
            }

            set
            {
            }
        }
        #endregion

        #endregion
    }
}
