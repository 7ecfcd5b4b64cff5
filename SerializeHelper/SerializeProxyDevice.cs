using System;
using System.Xml.Serialization;

namespace SerializeHelper
{
    /// <summary>
    /// Base of the XML-serialisable device snapshots that each device plug-in keeps
    /// (its DeviceProxy). The derived classes live in the plug-in assemblies; they are written
    /// and read together by <see cref="ProxyViewKeeper"/>.
    /// </summary>
    public abstract class SerializeProxyDevice
    {
        /// <summary>
        /// A snapshot has no live device behind it, so it has no status to show.
        /// </summary>
        [XmlIgnore]
        public IFormattable DeviceStatus
        {
            get { return null; }
        }
    }
}
