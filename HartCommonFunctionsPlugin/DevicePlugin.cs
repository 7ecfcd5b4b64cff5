using System;
using System.Collections.Generic;
using CommandTransactionLib;
using HartCommonPracticeDevicePlugin;
using HartProcessVariablePlugin;
using HartUniversalCommandsLib;
using InterfacesLib;

namespace HartCommonFunctionsPlugin
{
    /// <summary>
    /// The common functions tab of every HART device of manufacturer 14: it starts the wizards (damping,
    /// fixed current, DAC trim, range with applied values, PV zero) and the device reset and
    /// configuration-changed flag reset. It reads and writes nothing with the host's read and write.
    /// Through the visitors it finds the common practice plug-in (re-read after the range wizard) and
    /// the process variable plug-in (no loop current wizard during continuous reading).
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("Generic", false)]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("DeviceIsNotType", new byte[] { 30, 31 })]
    [PluginAssignment("Priority", 5)]
    public class DevicePlugin : IDevicePlugin, ICommonPracticeDevicePluginVisitor, IHartProcessVariablePluginVisitor
    {
        private readonly PluginGUI gui;
        private readonly Presenter presenter;
        private IPluginHost host;

        public DevicePlugin()
        {
            gui = new PluginGUI();
            presenter = new Presenter(gui);
        }

        public IDevice Device
        {
            set
            {
                presenter.Device = value as HartUniversalDevice;
                presenter.UpdateView(gui);
            }
        }

        public void SetPluginHost(IPluginHost pluginHost)
        {
            if (pluginHost == null)
                return;
            host = pluginHost;
            presenter.Host = host;
            presenter.Modem = host.Modem;
        }

        public ICollection<ICommand> GetReadCommands()
        {
            return CommandsCollection.Empty;
        }

        public ICollection<ICommand> GetWriteCommands()
        {
            return CommandsCollection.Empty;
        }

        public ReportSection GetReportSection()
        {
            return presenter.GetReportSection();
        }

        public object DeviceProxy
        {
            get { return null; }
            set { }
        }

        public event EventHandler DataChanged;

        public bool IsDataValid
        {
            get { return true; }
        }

        public bool IsDataChanged
        {
            get { return false; }
        }

        public Dictionary<string, string> SaveConfig()
        {
            return new Dictionary<string, string>();
        }

        public void LoadConfig(Dictionary<string, string> dValues)
        {
        }

        public string Name
        {
            get { return Properties.Resource.PluginName; }
        }

        public object Gui
        {
            get { return gui; }
        }

        public void Accept(PluginVisitor visitor)
        {
        }

        public void Visit(HartCommonPracticeDevicePlugin.DevicePlugin plugin)
        {
            presenter.CommonPracticeDevicePlugin = plugin;
        }

        public void Visit(IHartProcessVariablePluginAPI p)
        {
            presenter.PluginContinousReading = p;
        }
    }
}
