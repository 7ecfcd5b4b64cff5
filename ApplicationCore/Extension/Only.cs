/*
 * Sorts plugins into generic and specific by whether the runtime type carries an attribute that
 * HasAttribute finds under the name "Generic" (the true argument is passed through). A specific
 * plugin is always the negation of generic, so each plugin is exactly one of the two.
 */
using System;
using CoreInterfacesLib;
using InterfacesLib;
using PluginManager;
namespace ApplicationCore.Extension
{
    internal static class Only
    {
        public static Boolean Generic(IDevicePlugin plugin)
        {
            return plugin.GetType().HasAttribute("Generic", true);
        }

        public static Boolean Specific(IDevicePlugin plugin)
        {
            return !Generic(plugin);
        }

        public static Boolean Specific(ICoreDevicePlugin plugin)
        {
            return !Generic(plugin);
        }

        public static Boolean Generic(IPlugin plugin)
        {
            return plugin.GetType().HasAttribute("Generic", true);
        }

        public static Boolean Specific(IPlugin plugin)
        {
            return !Generic(plugin);
        }
    }
}
