/*
 * Attaches a HART plugin to manufacturer 14 and the listed device types, and its only real work is
 * handing the connected device and host to a PluginGui. It adds no read or write commands, no
 * report content and no stored configuration, and it reports its data as valid and unchanged. Call
 * SetPluginHost before assigning Device, because the setter copies whatever host is current into
 * the GUI at that moment.
 */
using System;
using System.Collections.Generic;
using InterfacesLib;
using MpcCommandsLib;

namespace Li24UndoSettingsPlugin
{
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("DeviceType", (byte)0x79)]
    [PluginAssignment("DeviceType", (byte)0x7A)]
    [PluginAssignment("DeviceType", (byte)0x7D)]
    [PluginAssignment("DeviceType", (byte)0x7C)]
    [PluginAssignment("DeviceType", (byte)0x7E)]
    [PluginAssignment("DeviceType", (byte)0x7F)]
    [PluginAssignment("DeviceType", (byte)0x75)]
    [PluginAssignment("DeviceType", (byte)0x74)]
    [PluginAssignment("Priority", 11)]
    public class DevicePlugin : IDevicePlugin
    {
        private MpcDevice _device;
        private IPluginHost _host;
        private readonly Dictionary<string,string> _dConfigValues;

        /// <summary>
        /// One GUI instance is created with the plugin and reused for every Device assignment, and
        /// Gui returns that same object.
        /// </summary>
        private readonly PluginGui _gui = new PluginGui();

        #region IDevicePlugin Members

        public DevicePlugin()
        {
            _dConfigValues = new Dictionary<string, string>();
        }

        public Dictionary<string,string> SaveConfig()
        {
            // Returns the live dictionary rather than a copy, and this class never adds entries to
            // it.
            return _dConfigValues;
        }

        public void LoadConfig(Dictionary<string,string> dValues)
        {
            
        }

        public string Name
        {
            get { return "LI-24/Hart Factory Settings Plugin"; }
        }

        public object Gui
        {
            get { return _gui; }
        }

        public CommandTransactionLib.IDevice Device
        {
            set
            {
                // A value that is not a HartUniversalDevice becomes null, so the GUI gets null; a
                // HartUniversalDevice that is not an MpcDevice throws InvalidCastException.
                _device = (MpcDevice)(value as HartUniversalCommandsLib.HartUniversalDevice);
                _gui.Device = _device;
                _gui.Host = _host;
            }
        }

        public ICollection<CommandTransactionLib.ICommand> GetReadCommands()
        {
            return new CommandTransactionLib.ICommand[0];
        }

        public ICollection<CommandTransactionLib.ICommand> GetWriteCommands()
        {
            return new CommandTransactionLib.ICommand[0];
        }

        public ReportSection GetReportSection()
        {
            return default(ReportSection);
        }

        #endregion

        #region IPlugin Members

        public void SetPluginHost(IPluginHost pluginHost)
        {
            // A null host is ignored, so any earlier host stays in place.
            if (pluginHost != null) _host = pluginHost;
        }

        #endregion

        #region IAcceptable Members

        public event EventHandler DataChanged;

        public bool IsDataValid
        {
            get { return true; }
        }

        public bool IsDataChanged
        {
            get { return false;  }
        }

        public void Accept(PluginVisitor visitor) { }

        public object DeviceProxy
        {
            get;
            set;
        }

        #endregion
    }
}
