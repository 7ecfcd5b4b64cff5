using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ApplicationCore.Extension;
using ApplicationCore.ModemConfigForm;
using CommandTransactionLib;
using CoreInterfacesLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using ModemLoggerDecorator;
using PluginManager;

namespace ApplicationCore.MainForm
{
    /// <summary>
    /// Creates, wires and removes the plugin instances: the modem plugin, the generic device
    /// plugins of the chosen protocol and, once a device is known, the specific plugins whose
    /// PluginAssignment attributes match it.
    /// </summary>
    public class PluginLoader : IPluginLoader
    {
        private readonly EventAggregator _eventAggregator;
        private readonly DeviceManager _deviceManager;
        private readonly IMainView _view;
        private readonly IList<Type> _availablePlugins;
        private readonly PluginHost _pluginHost;
        private readonly CorePluginHost _corePluginHost;
        private readonly Action<string> _setModemName;
        private readonly Func<bool> _deviceIsIdentified;
        private readonly Action _viewDeviceStatus;
        private readonly IList<string> _notLoadTypes;
        private readonly ProtocolProvider _protocolProvider;
        private IModemPlugin _modemPlugin;

        public PluginLoader(EventAggregator eventAggregator, DeviceManager deviceManager, IMainView view, IList<Type> availablePlugins,
                            PluginHost pluginHost, CorePluginHost corePluginHost, Action<string> setModemName, Func<bool> deviceIsIdentified,
                            Action viewDeviceStatus, IList<string> notLoadTypes, ProtocolProvider protocolProvider)
        {
            _eventAggregator = eventAggregator;
            _deviceManager = deviceManager;
            _view = view;
            _availablePlugins = availablePlugins;
            _pluginHost = pluginHost;
            _corePluginHost = corePluginHost;
            _setModemName = setModemName;
            _deviceIsIdentified = deviceIsIdentified;
            _viewDeviceStatus = viewDeviceStatus;
            _notLoadTypes = notLoadTypes;
            _protocolProvider = protocolProvider;

            DevicePlugins = new List<IDevicePlugin>();
            DeviceCorePlugins = new List<ICoreDevicePlugin>();
            _deviceManager.OnDeviceChanged += DeviceManagerOnDeviceChanged;
        }

        /// <summary>
        /// The plugin's modem is handed to the plugins wrapped in a ModemDecorator, which publishes
        /// every frame on the event aggregator.
        /// </summary>
        public IModemPlugin ModemPlugin
        {
            get { return _modemPlugin; }
            set
            {
                _modemPlugin = value;
                _pluginHost.Modem = value?.Modem == null ? null : new ModemDecorator(value.Modem, _eventAggregator);
                _corePluginHost.Modem = value?.Modem as Hart.CommandTransaction.IModem;
                if (value != null)
                {
                    _setModemName(value.ToString());
                    _view.SetModemStatus(value.Status);
                }
            }
        }

        public List<IDevicePlugin> DevicePlugins { get; }

        public List<ICoreDevicePlugin> DeviceCorePlugins { get; }

        public IDeviceIdentificationPlugin DeviceIdentityPlugin
        {
            get { return DevicePlugins.OfType<IDeviceIdentificationPlugin>().FirstOrDefault(); }
        }

        public void LoadModemPlugin(string pluginName)
        {
            Type type = _availablePlugins.FirstOrDefault(t => t.FullName == pluginName && t.Implements<IModemPlugin>());
            if (type == null)
            {
                return;
            }
            var plugin = type.CreateInstance<IModemPlugin>();
            LoadPluginsConfig(new IPlugin[] { plugin });
            ModemPlugin = plugin;
        }

        public void LoadGenericPlugins()
        {
            IEnumerable<Type> types = PluginsOfProtocol().Where(t => t.HasAttribute("Generic", true));
            Load(types);
        }

        public void LoadSpecificDevicePlugins()
        {
            var device = _deviceManager.GetDevice<CommandTransactionLib.IDevice>() as IHartUniversalDevice;
            IDeviceIdentificationPlugin identity = DeviceIdentityPlugin;
            if (device == null || identity == null)
            {
                return;
            }
            List<Type> types = PluginsOfProtocol().Where(t => identity.IsExtensionPlugin(t)
                                                              && IsAssignedTo(t, device.ManufacturerIdentificationCode,
                                                                              device.ManufacturerDeviceTypeCode, device.HardwareRevision))
                                                  .ToList();
            List<object> loaded = Load(types);
            LoadPluginsConfig(loaded.OfType<IPlugin>());
        }

        public void UnloadSpecificDevicePlugins()
        {
            UnloadDevicePlugins(DevicePlugins.Take(Only.Specific).ToList());
            UnloadDevicePlugins(DeviceCorePlugins.Take(Only.Specific).ToList());
        }

        public void UnloadDevicePlugins(IEnumerable<IDevicePlugin> plugins)
        {
            foreach (IDevicePlugin plugin in plugins.ToList())
            {
                plugin.DataChanged -= PluginOnDataChanged;
                UnLoadDeviceGui(plugin.Gui);
                plugin.SetPluginHost(null);
                DevicePlugins.Remove(plugin);
                (plugin as IDisposable)?.Dispose();
            }
        }

        public void UnloadDevicePlugins(IEnumerable<ICoreDevicePlugin> plugins)
        {
            foreach (ICoreDevicePlugin plugin in plugins.ToList())
            {
                plugin.DataChanged -= PluginOnDataChanged;
                UnLoadDeviceGui(plugin.Gui);
                DeviceCorePlugins.Remove(plugin);
                _corePluginHost.CoreDevicePlugins.Remove(plugin);
                (plugin as IDisposable)?.Dispose();
            }
        }

        public void UnLoadDeviceGui(object gui)
        {
            if (gui != null)
            {
                _view.RemovePluginGui(gui);
            }
        }

        public bool IsAnyPluginsDataChanged()
        {
            return DevicePlugins.Any(p => p.IsDataChanged);
        }

        public bool AreAllPluginsDataValid()
        {
            return DevicePlugins.All(p => p.IsDataValid);
        }

        /// <summary>
        /// Marks the changed tabs and enables saving and writing only while every plugin holds
        /// valid data.
        /// </summary>
        public void AfterDataChanged()
        {
            foreach (IDevicePlugin plugin in DevicePlugins)
            {
                _view.MarkAsChanged(plugin.Gui, plugin.IsDataChanged);
            }
            bool valid = AreAllPluginsDataValid();
            _view.Modified = IsAnyPluginsDataChanged();
            _view.SaveEnabled = valid;
            _view.WriteEnabled = _deviceIsIdentified() && valid && ModemPlugin != null;
        }

        public void LoadPluginsConfig(IEnumerable<IPlugin> plugins)
        {
            using (var conf = new Configuration.Config())
            {
                foreach (IPlugin plugin in plugins)
                {
                    conf.LoadPluginProperties(plugin);
                }
            }
        }

        public void Dispose()
        {
            _deviceManager.OnDeviceChanged -= DeviceManagerOnDeviceChanged;
            UnloadDevicePlugins(DevicePlugins);
            UnloadDevicePlugins(DeviceCorePlugins);
        }

        /// <summary>
        /// True when the plugin type is meant for the device: its ManufacturerId values (if any)
        /// hold the manufacturer, none of its DeviceIsNotType values is the device type, and its
        /// DeviceType or DeviceTypeWithHardwareRevisionInRange {type, lowest, highest} values (if
        /// any) hold the device type, for the range also with the hardware revision inside it.
        /// </summary>
        public static bool IsAssignedTo(Type plugin, byte manufacturerId, byte deviceType, byte hardwareRevision)
        {
            int[] manufacturers = Values(plugin, "ManufacturerId").ToArray();
            if (manufacturers.Length > 0 && !manufacturers.Contains(manufacturerId))
            {
                return false;
            }
            if (Values(plugin, "DeviceIsNotType").Contains(deviceType))
            {
                return false;
            }
            int[] types = Values(plugin, "DeviceType").ToArray();
            int[][] ranges = plugin.GetAttributeValues("DeviceTypeWithHardwareRevisionInRange").Select(v => Flatten(v).ToArray()).ToArray();
            if (types.Length == 0 && ranges.Length == 0)
            {
                return true;
            }
            return types.Contains(deviceType)
                   || ranges.Any(r => r.Length == 3 && r[0] == deviceType && r[1] <= hardwareRevision && hardwareRevision <= r[2]);
        }

        /// <summary>
        /// The plugin's Priority; a plugin without one counts as 0. Plugins load in ascending order.
        /// </summary>
        public static int GetPriority(Type plugin)
        {
            return Values(plugin, "Priority").DefaultIfEmpty(0).First();
        }

        private static IEnumerable<int> Values(Type plugin, string name)
        {
            return plugin.GetAttributeValues(name).SelectMany(Flatten);
        }

        private static IEnumerable<int> Flatten(object value)
        {
            if (value is IEnumerable items)
            {
                return items.Cast<object>().Select(v => Convert.ToInt32(v));
            }
            return new[] { Convert.ToInt32(value) };
        }

        private IEnumerable<Type> PluginsOfProtocol()
        {
            string protocol = _protocolProvider.ToString();
            return _availablePlugins.Where(t => (t.Implements<IDevicePlugin>() || t.Implements<ICoreDevicePlugin>())
                                                && t.HasAttribute("Protocol", protocol)
                                                && !_notLoadTypes.Contains(t.FullName));
        }

        /// <summary>
        /// Creates the plugins in Priority order, hands each the host and the current device, shows
        /// their GUIs and lets every plugin that is a visitor visit the others.
        /// </summary>
        private List<object> Load(IEnumerable<Type> types)
        {
            var loaded = new List<object>();
            _view.BeginUpdate();
            try
            {
                foreach (Type type in types.OrderBy(GetPriority))
                {
                    if (type.Implements<IDevicePlugin>())
                    {
                        var plugin = type.CreateInstance<IDevicePlugin>();
                        plugin.SetPluginHost(_pluginHost);
                        SetDevice(plugin);
                        plugin.DataChanged += PluginOnDataChanged;
                        DevicePlugins.Add(plugin);
                        loaded.Add(plugin);
                        if (plugin.Gui != null)
                        {
                            _view.AddPluginGui(plugin.Gui);
                        }
                    }
                    else
                    {
                        var plugin = type.CreateInstance<ICoreDevicePlugin>();
                        plugin.PluginHost = _corePluginHost;
                        SetDevice(plugin);
                        plugin.DataChanged += PluginOnDataChanged;
                        DeviceCorePlugins.Add(plugin);
                        _corePluginHost.CoreDevicePlugins.Add(plugin);
                        loaded.Add(plugin);
                        if (plugin.Gui != null)
                        {
                            _view.AddPluginGui(plugin.Gui);
                        }
                    }
                }
            }
            finally
            {
                _view.EndUpdate();
            }
            if (loaded.Count > 0)
            {
                VisitAll();
            }
            return loaded;
        }

        private void VisitAll()
        {
            List<IAcceptable> plugins = DevicePlugins.Cast<IAcceptable>().Concat(DeviceCorePlugins).ToList();
            foreach (PluginVisitor visitor in plugins.OfType<PluginVisitor>())
            {
                foreach (IAcceptable plugin in plugins.Where(p => !ReferenceEquals(p, visitor)))
                {
                    plugin.Accept(visitor);
                }
            }
        }

        private void SetDevice(IDevicePlugin plugin)
        {
            var device = _deviceManager.GetDevice<CommandTransactionLib.IDevice>();
            if (device != null)
            {
                plugin.Device = device;
            }
        }

        private void SetDevice(ICoreDevicePlugin plugin)
        {
            var device = _deviceManager.GetDevice<Hart.CommandTransaction.IDevice>();
            if (device != null)
            {
                plugin.Device = device;
            }
        }

        private void DeviceManagerOnDeviceChanged(DeviceManager deviceManager)
        {
            DevicePlugins.ForEach(SetDevice);
            DeviceCorePlugins.ForEach(SetDevice);
        }

        private void PluginOnDataChanged(object sender, EventArgs e)
        {
            AfterDataChanged();
        }
    }
}
