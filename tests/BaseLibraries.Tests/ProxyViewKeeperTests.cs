/*
 * Writes snapshots of two SerializeProxyDevice subclasses with ProxyViewKeeper.Save and reads them
 * back with Load. The types handed to Load come from FindViewTypes over this assembly. The test
 * then checks field values, including a _24BitUInt and a Point array. A second test expects
 * loading to fail when a stored snapshot's type is not among those given.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CommonsLib;
using SerializeHelper;
using Xunit;

namespace BaseLibraries.Tests
{
    /// <summary>Snapshots shaped like the plug-ins' ones (public fields, XmlIgnore'd members).</summary>
    public class DeviceSnapshotA : SerializeProxyDevice
    {
        [XmlElement]
        public string tag = string.Empty;

        public _24BitUInt analogOutputFixed;

        /// <summary>
        /// Excluded from the XML, so after a round trip it comes back null even though it was set
        /// to "ok".
        /// </summary>
        [XmlIgnore]
        public string DeviceStatus { get; set; }
    }

    public class DeviceSnapshotB : SerializeProxyDevice
    {
        public Point[] table;
    }

    public class ProxyViewKeeperTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test and then calls Dispose, so each test writes to
        /// its own temporary file and that file is deleted afterwards.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

        public void Dispose()
        {
            File.Delete(_file);
        }

        [Fact]
        public void SnapshotsOfSeveralPlugins_AreWrittenAndReadBack()
        {
            // Bytes 00 00 03 give 3, which must survive the round trip.
            var a = new DeviceSnapshotA { tag = "TT-101", analogOutputFixed = new _24BitUInt(new byte[] { 0, 0, 3 }, 0), DeviceStatus = "ok" };
            var b = new DeviceSnapshotB { table = new[] { new Point(0, 0), new Point(50.5f, 40) } };
            new ProxyViewKeeper(new SerializeProxyDevice[] { a, b }).Save(_file);

            Type[] types = ProxyViewKeeper.FindViewTypes(new[] { typeof(DeviceSnapshotA).Assembly });
            ProxyViewKeeper read = ProxyViewKeeper.Load(_file, types);

            var a2 = read.Views.OfType<DeviceSnapshotA>().Single();
            var b2 = read.Views.OfType<DeviceSnapshotB>().Single();
            Assert.Equal(2, read.Views.Count);
            Assert.Equal("TT-101", a2.tag);
            Assert.Equal(3u, (uint)a2.analogOutputFixed);
            Assert.Null(a2.DeviceStatus);
            Assert.Equal(50.5f, b2.table[1].X);
            Assert.Equal(40f, b2.table[1].Y);
        }

        [Fact]
        public void OpeningAFileWithASnapshotOfAnUnknownType_Fails()
        {
            new ProxyViewKeeper(new SerializeProxyDevice[] { new DeviceSnapshotB() }).Save(_file);

            // Only DeviceSnapshotA is known to the reader, so the stored DeviceSnapshotB element
            // cannot be mapped and Load is expected to throw.
            Assert.Throws<InvalidOperationException>(() => ProxyViewKeeper.Load(_file, typeof(DeviceSnapshotA)));
        }
    }
}
