using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace SerializeHelper
{
    /// <summary>
    /// The device snapshots of all loaded plug-ins (one per plug-in), as the main program saves
    /// them to and opens them from a configuration file (*.xml). The snapshot classes are defined
    /// in the plug-in assemblies, so the serializer is told their concrete types at run time.
    /// </summary>
    public class ProxyViewKeeper
    {
        public ProxyViewKeeper()
        {
            Views = new List<SerializeProxyDevice>();
        }

        public ProxyViewKeeper(IEnumerable<SerializeProxyDevice> views)
            : this()
        {
            Views.AddRange(views.Where(v => v != null));
        }

        public List<SerializeProxyDevice> Views { get; set; }

        /// <summary>
        /// The public concrete snapshot classes found in <paramref name="assemblies"/> (for
        /// example the assemblies of the loaded plug-in types).
        /// </summary>
        public static Type[] FindViewTypes(IEnumerable<Assembly> assemblies)
        {
            return assemblies.Distinct().SelectMany(GetTypes)
                             .Where(t => t.IsPublic && t.IsClass && !t.IsAbstract
                                         && typeof(SerializeProxyDevice).IsAssignableFrom(t))
                             .ToArray();
        }

        private static IEnumerable<Type> GetTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        private static XmlSerializer CreateSerializer(IEnumerable<Type> viewTypes)
        {
            return new XmlSerializer(typeof(ProxyViewKeeper), viewTypes.Distinct().ToArray());
        }

        /// <summary>
        /// Writes the snapshots to <paramref name="stream"/>; the types of the snapshots held are
        /// always known, <paramref name="viewTypes"/> may add more.
        /// </summary>
        public void Save(Stream stream, params Type[] viewTypes)
        {
            CreateSerializer(Views.Select(v => v.GetType()).Concat(viewTypes ?? new Type[0]))
                .Serialize(stream, this);
        }

        public void Save(string fileName, params Type[] viewTypes)
        {
            using (var stream = File.Create(fileName))
                Save(stream, viewTypes);
        }

        /// <summary>
        /// Reads snapshots written by <see cref="Save(Stream, Type[])"/>. Every snapshot class the
        /// file holds must be among <paramref name="viewTypes"/>, otherwise an
        /// InvalidOperationException is thrown (as for a file that is not a saved configuration).
        /// </summary>
        public static ProxyViewKeeper Load(Stream stream, params Type[] viewTypes)
        {
            return (ProxyViewKeeper)CreateSerializer(viewTypes ?? new Type[0]).Deserialize(stream);
        }

        public static ProxyViewKeeper Load(string fileName, params Type[] viewTypes)
        {
            using (var stream = File.OpenRead(fileName))
                return Load(stream, viewTypes);
        }
    }
}
