/*
 * Holds the loaded plugins: one modem plugin, which can be set or loaded by name, lists of device
 * and core device plugins, and an identification plugin. Generic and device-specific plugins load
 * and unload separately. The loader reports whether any plugin data changed or all of it is valid,
 * and it must be disposed.
 */
namespace ApplicationCore.MainForm
{
    using System;
    using System.Collections.Generic;

    using InterfacesLib;


    using CoreInterfacesLib;

    using Hart.CommandTransaction;

    public interface IPluginLoader : IDisposable
    {
        IModemPlugin ModemPlugin { get; set; }

        List<IDevicePlugin> DevicePlugins { get; }

        List<ICoreDevicePlugin> DeviceCorePlugins { get; }
        
        IDeviceIdentificationPlugin DeviceIdentityPlugin { get; }
        void UnloadDevicePlugins(IEnumerable<ICoreDevicePlugin> plugins);
        void UnloadDevicePlugins(IEnumerable<IDevicePlugin> plugins);

        void LoadGenericPlugins();

        void LoadModemPlugin(string pluginName);

        bool IsAnyPluginsDataChanged();

        void AfterDataChanged();

        bool AreAllPluginsDataValid();

        void LoadPluginsConfig(IEnumerable<IPlugin> plugins);

        void LoadSpecificDevicePlugins();

        void UnLoadDeviceGui(object gui);

        void UnloadSpecificDevicePlugins();
    }
}
