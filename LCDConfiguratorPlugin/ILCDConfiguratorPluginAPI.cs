using InterfacesLib;

namespace LCDConfiguratorPlugin
{
	/// <summary>
	/// What other plug-ins may set on the LCD configurator (reached through ILCDConfiguratorPluginVisitor).
	/// </summary>
	public interface ILCDConfiguratorPluginAPI
	{
		bool DeviceWithNewLCD { set; }
	}

	/// <summary>
	/// A plug-in that wants to reach the LCD configurator.
	/// </summary>
	public interface ILCDConfiguratorPluginVisitor : PluginVisitor
	{
		void Visit(ILCDConfiguratorPluginAPI plugin);
	}
}
