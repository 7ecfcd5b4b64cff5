using InterfacesLib;

namespace HartUniversalDevicePlugin
{
    /// <summary>
    /// What the universal device plug-in lets other plug-ins set through a visitor.
    /// </summary>
    public interface IHartUniversalDevicePluginAPI
    {
        bool SensorSerialNumberReadOnly { get; set; }
    }

    public interface IHartUniversalDevicePluginVisitor : PluginVisitor
    {
        void Visit(IHartUniversalDevicePluginAPI plugin);
    }
}
