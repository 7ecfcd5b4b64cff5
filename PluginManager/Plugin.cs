/*
 * Scans a directory for files matching a mask, loads each one as an assembly and keeps the public,
 * non-abstract classes that implement IPlugin. An assembly whose types cannot be read reports its
 * loader errors in a message box and adds no types. The remaining extension methods read a plugin
 * type's PluginAssignmentAttribute name/value pairs, create an instance of it, and read the
 * version, title and description of its assembly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using InterfacesLib;

namespace PluginManager
{
	public static class Plugin
	{
		public static Type[] Load(string path, string mask = "*Plugin.dll")
		{
			DirectoryInfo di = new DirectoryInfo(path);
			// Each matching file path goes through Raport2.Assembly.LoadFile. IsPublic is true
			// only for top-level public types, so public nested classes are dropped here.
			return di.GetFiles(mask).Select(f => f.FullName).Select(Raport2.Assembly.LoadFile).SelectMany(t => GetAssemblyTypes(t)).ToArray().Where(t => t.IsPublic && !t.IsAbstract && t.IsClass).Where(t => t.Implements<IPlugin>()).ToArray();
		}

		/// <summary>
		/// Returning an empty set instead of rethrowing lets Load go on with the other files after
		/// one assembly fails.
		/// </summary>
		private static IEnumerable<Type> GetAssemblyTypes(Assembly t)
		{
			try
			{
				return t.GetTypes();
			}
			catch (Exception e)
			{
				// Only a ReflectionTypeLoadException carries per-type loader messages; any other
				// exception yields one empty string, which adds a blank line to the message.
				IEnumerable<string> loaderMessages = (e as ReflectionTypeLoadException)?.LoaderExceptions?.Select(exception => exception.Message) ?? new[] { string.Empty };
				Raport2.MessageBox.Show($"An error occured while loading plugin {t.ManifestModule.FullyQualifiedName}{Environment.NewLine}{e.Message}{Environment.NewLine}{string.Join(Environment.NewLine, loaderMessages)}{Environment.NewLine}Try to delete this file to fix issue.", "Plugin load error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return new Type[] { };
			}
		}

		public static bool Implements<T>(this Type plugin) where T: class
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}

			// GetInterfaces also returns interfaces inherited from base types, so a subclass of a
			// plugin class passes too.
			return plugin.GetInterfaces().Contains(typeof(T));
		}

		public static bool HasAttribute(this Type plugin, string name, object value)
		{
			return plugin.HasAttribute(name, value, EqualityComparer<object>.Default);
		}

		public static bool HasAttribute(this Type plugin, string name, object value, IEqualityComparer<object> comparer)
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}
			// The comparer decides equality, so the default comparer uses Equals, and a boxed 5
			// matches another boxed 5.
			return ((plugin.GetCustomAttributes(typeof(PluginAssignmentAttribute), false) as PluginAssignmentAttribute[]).Where(a => a.Name == name).Select(a => a.Value).Contains(value, comparer));
		}

		public static bool HasAttribute(this Type plugin, string name)
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}
			return (plugin.GetCustomAttributes(typeof(PluginAssignmentAttribute), false) as PluginAssignmentAttribute[]).Any(a => a.Name == name);
		}

		public static bool HasNoAttribute(this Type plugin, string name)
		{
			return !plugin.HasAttribute(name);
		}

		public static object[] GetAttributeValues(this Type plugin, string name)
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}
			return (plugin.GetCustomAttributes(typeof(PluginAssignmentAttribute), false) as PluginAssignmentAttribute[]).Where(a => a.Name == name).Select(a => a.Value).ToArray();
		}

		public static T CreateInstance<T>(this Type plugin) where T : class
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}
			// ToString gives the full type name, and Assembly.CreateInstance calls the public
			// parameterless constructor; the cast to T throws if the type is not a T.
			return (T)plugin.Assembly.CreateInstance(plugin.ToString());
		}

		public static string Version(this Type type)
		{
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}

			return type.Assembly.GetName().Version.ToString();
		}

		public static string Title(this Type type)
		{
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}

			var a = type.Assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
			// Any count other than exactly one title attribute falls back to the type's own Name.
			if (a.Length != 1)
			{
				return type.Name;
			}
			return (a[0] as AssemblyTitleAttribute).Title;
		}

		public static string Description(this Type type)
		{
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}

			var a = type.Assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
			if (a.Length == 1)
			{
				return (a[0] as AssemblyDescriptionAttribute).Description;
			}
			return string.Empty;
		}
	}
}
