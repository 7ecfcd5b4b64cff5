/*
 * Provides filtering and casting helpers for plugin sequences. Take keeps the plugins that match a
 * predicate. TakeAs optionally filters and then casts each element to T. Each helper is a lazy
 * LINQ chain, so the predicate and the cast run only when the result is enumerated. An element
 * that is not a T throws InvalidCastException at that moment, not when TakeAs is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CoreInterfacesLib;
using InterfacesLib;

namespace ApplicationCore.Extension
{
    internal static class PluginExtensions
    {
        public static IEnumerable<IDevicePlugin> Take(this IEnumerable<IDevicePlugin> plugins, Predicate<IDevicePlugin> predicate)
        {
            return plugins.Where(p => predicate(p));
        }

        public static IEnumerable<ICoreDevicePlugin> Take(this IEnumerable<ICoreDevicePlugin> plugins, Predicate<ICoreDevicePlugin> predicate)
        {
            return plugins.Where(p => predicate(p));
        }

        /// <summary>
        /// The filter runs before the cast, so only plugins that pass the predicate must be
        /// convertible to T.
        /// </summary>
        public static IEnumerable<T> TakeAs<T>(this IEnumerable<IPlugin> plugins, Predicate<IPlugin> predicate)
        {
            return plugins.Where(p => predicate(p)).Cast<T>();
        }

        public static IEnumerable<T> TakeAs<T>(this IEnumerable<IDevicePlugin> plugins)
        {
            return plugins.Cast<T>();
        }

        public static IEnumerable<T> TakeAs<T>(this IEnumerable<IPlugin> plugins)
        {
            return plugins.Cast<T>();
        }
    }
}
