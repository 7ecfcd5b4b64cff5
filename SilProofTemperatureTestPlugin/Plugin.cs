/*
 * Acts as the host-facing HART device plugin for a SIL proof test. It owns a device provider, a
 * host provider, the tab GUI and a presenter built from all three, and forwards the host's calls
 * to them. It stores no configuration, issues no write commands and returns an empty report
 * section. Read commands and continuous process-variable reading go through the presenter.
 */
using System.Collections.Generic;
using System.Linq;
using CommandTransactionLib;
using HartProcessVariablePlugin;
using InterfacesLib;
using SilProofTemperatureTestPlugin.Model;

namespace SilProofTemperatureTestPlugin
{
    /// <summary>
    /// The protocol, manufacturer id, device type and priority under which the host assigns this
    /// plugin.
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)0x0e)]
    [PluginAssignment("DeviceType", (byte)0x75)] // SIL[DLI Lt]
    [PluginAssignment("Priority", 255)]
    public class Plugin : IDevicePlugin, IHartProcessVariablePluginVisitor
    {
        private readonly Presenter _presenter;
        private readonly IPluginView _myGui;
        private readonly SilLiDeviceProvide _deviceProvider;
        private readonly HostProvider _hostProvider;

        /// <summary>
        /// The providers and the GUI must exist before the presenter, because it receives all three
        /// in its constructor.
        /// </summary>
        public Plugin()
        {
            _deviceProvider = new SilLiDeviceProvide();
            _hostProvider = new HostProvider();
            _myGui = new Gui();
            _presenter = new Presenter(_myGui, _deviceProvider, _hostProvider);
            // ReSharper disable once DoNotCallOverridableMethodsInConstructor
            Name = "Sil proof test";
        }

        #region IPlugin

        public Dictionary<string, string> SaveConfig()
        {
            // nothing to store
            return new Dictionary<string, string>();
        }

        public void LoadConfig(Dictionary<string, string> dValues)
        {
            // nothing to load
        }

        public virtual string Name { get; }

        #endregion

        #region IDevicePlugin

        /// <summary>
        /// Write-only: the device is only handed to the device provider, which the presenter also
        /// holds.
        /// </summary>
        public virtual IDevice Device
        {
            set { _deviceProvider.SetDevice(value); }
        }

        public IModem Modem
        {
            get { return _hostProvider.Modem; }
        }

        /// <summary>
        /// The presenter's commands are copied into an array each time this is called.
        /// </summary>
        public virtual ICollection<ICommand> GetReadCommands()
        {
            return _presenter.GetReadCommands().ToArray();
        }

        /// <summary>
        /// This plugin never contributes write commands.
        /// </summary>
        public ICollection<ICommand> GetWriteCommands()
        {
            return CommandsCollection.Empty;
        }

        public ReportSection GetReportSection()
        {
            return new ReportSection();
        }

        #endregion

        #region PluginBase<CommunicationParameters>

        public virtual void SetPluginHost(IPluginHost pluginHost)
        {
            _hostProvider.SetPluginHost(pluginHost);
        }

        public event System.EventHandler DataChanged;

        public bool IsDataValid { get { return true; } }

        public bool IsDataChanged { get { return false; } }

        public void Accept(PluginVisitor visitor)
        {
        }

        #endregion

        public virtual object Gui
        {
            get { return _myGui; }
        }

        /// <summary>
        /// Always reads as null; a null assignment throws ArgumentNullException, and any other
        /// value is ignored.
        /// </summary>
        public object DeviceProxy
        {
            get { return null; }
            set
            {
                if(value == null)
                    throw new System.ArgumentNullException("value");
            }
        }

        /// <summary>
        /// Passes the process-variable plugin to the presenter to set up continuous reading.
        /// </summary>
        public void Visit(IHartProcessVariablePluginAPI p)
        {
            _presenter.SetPluginContinousReading(p);
        }
    }
}
