/*
 * Checks which specific plug-ins the real PluginLoader assigns to a device, and in which order.
 * Load builds a loader on the UI thread from the generic HART plug-in in the test output and the
 * four test plug-in types below. It loads the generic plug-ins, sets a HartUniversalDevice with
 * the given codes and hardware revision, loads the specific plug-ins, and returns the loaded class
 * names. Each Theory row then expects the generic DevicePlugin first, followed by the matching
 * test plug-ins ordered by Priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ApplicationCore.MainForm;
using ApplicationCore.ModemConfigForm;
using CommandTransactionLib;
using Gui;
using HartUniversalCommandsLib;
using InterfacesLib;
using PluginManager;
using Xunit;

namespace MainProgram.Tests
{
    /// <summary>
    /// Which specific plug-ins the real loader gives a device, and in which order, next to the
    /// generic HART plug-in of the test output.
    /// </summary>
    [Collection("Ui")]
    public class PluginAssignmentTests
    {
        private static string[] Load(byte manufacturer, byte deviceType, byte hardwareRevision)
        {
            string[] loaded = null;
            Ui.Settings();
            // The loader and its views are created and disposed on the shared UI thread; only the
            // string array leaves it.
            Ui.Invoke(() =>
            {
                var eventAggregator = new EventAggregator();
                var deviceManager = new DeviceManager();
                var viewFactory = new ViewFactory();
                var protocol = new ProtocolProvider();
                protocol.SetProtocol("Hart");
                // Only the generic plug-in's dll is loaded from the output folder; the test types
                // are added by hand, so no other specific plug-in can match.
                var available = Plugin.Load(AppDomain.CurrentDomain.BaseDirectory, "HartUniversalDevicePlugin.dll").ToList();
                available.AddRange(new[] { typeof(ForManufacturer14), typeof(ForTypes122And121), typeof(ForLi24HardwareRange), typeof(NotForTypes30And31) });
                var loader = new PluginLoader(eventAggregator, deviceManager, viewFactory.GetMainView(), available,
                                              new PluginHost(eventAggregator, viewFactory, null, null),
                                              new CorePluginHost(eventAggregator, viewFactory, null, null),
                                              name => { }, () => false, () => { }, new List<string>(), protocol);
                loader.LoadGenericPlugins();
                var device = new HartUniversalDevice(manufacturer, deviceType);
                // The hardware revision is set by reflection rather than through the constructor,
                // and only ForLi24HardwareRange tests it.
                typeof(HartUniversalDevice).GetProperty("HardwareRevision").SetValue(device, hardwareRevision);
                deviceManager.SetDevice(device);
                loader.LoadSpecificDevicePlugins();
                // The names are read before Dispose, in the order the loader holds them.
                loaded = loader.DevicePlugins.Select(p => p.GetType().Name).ToArray();
                loader.Dispose();
            });
            return loaded;
        }

        /// <summary>
        /// The rows trace as follows. For 14/122/100, NotForTypes30And31 (Priority missing, so 0),
        /// ForTypes122And121 (3) and ForManufacturer14 (20) match, in rising priority. For type 30,
        /// only ForManufacturer14 matches. For 188/122, revision 12 lies in the range 8 to 16 and
        /// revision 17 does not. Manufacturer 250 matches no plug-in.
        /// </summary>
        [Theory]
        [InlineData(14, 122, 100, "NotForTypes30And31 ForTypes122And121 ForManufacturer14")]
        [InlineData(14, 30, 100, "ForManufacturer14")]
        [InlineData(188, 122, 12, "ForLi24HardwareRange")]
        [InlineData(188, 122, 17, "")]
        [InlineData(250, 1, 1, "")]
        public void EachAttributeSelectsItsDevicesInPriorityOrder(byte manufacturer, byte deviceType, byte hardwareRevision, string expected)
        {
            string[] loaded = Load(manufacturer, deviceType, hardwareRevision);

            // The generic plug-in loaded by LoadGenericPlugins always comes first; its class is
            // named DevicePlugin.
            Assert.Equal("DevicePlugin", loaded[0]);
            Assert.Equal(expected, string.Join(" ", loaded.Skip(1)));
        }
    }

    /// <summary>
    /// A device plug-in that does nothing; the classes below differ only in their assignment.
    /// </summary>
    public abstract class AssignedPlugin : IDevicePlugin
    {
        /// <summary>
        /// The event accessors are empty, so the loader can subscribe without effect. Name returns
        /// the runtime class name, which differs for each subclass.
        /// </summary>
        public event EventHandler DataChanged { add { } remove { } }
        public IDevice Device { set { } }
        public object DeviceProxy { get; set; }
        public bool IsDataValid => true;
        public bool IsDataChanged => false;
        public string Name => GetType().Name;
        public object Gui => null;
        public ICollection<ICommand> GetReadCommands() => CommandsCollection.Empty;
        public ICollection<ICommand> GetWriteCommands() => CommandsCollection.Empty;
        /// <summary>
        /// The report section is named after the class and has no elements.
        /// </summary>
        public ReportSection GetReportSection() => new ReportSection(Name, Name, new List<ReportElement>());
        public void SetPluginHost(IPluginHost pluginHost) { }
        public Dictionary<string, string> SaveConfig() => new Dictionary<string, string>();
        public void LoadConfig(Dictionary<string, string> dValues) { }
        public void Accept(PluginVisitor visitor) { }
    }

    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("Priority", 20)]
    public class ForManufacturer14 : AssignedPlugin
    {
    }

    /// <summary>
    /// Two DeviceType attributes are given, and the rows show that either type code matches.
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("Generic", false)]
    [PluginAssignment("ManufacturerId", 14)]
    [PluginAssignment("DeviceType", (byte)122)]
    [PluginAssignment("DeviceType", (byte)121)]
    [PluginAssignment("Priority", 3)]
    public class ForTypes122And121 : AssignedPlugin
    {
    }

    /// <summary>
    /// The byte array gives the device type and the lowest and highest hardware revisions that
    /// match.
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)188)]
    [PluginAssignment("DeviceTypeWithHardwareRevisionInRange", new byte[] { 122, 8, 16 })]
    [PluginAssignment("Priority", 20)]
    public class ForLi24HardwareRange : AssignedPlugin
    {
    }

    /// <summary>
    /// No Priority: counts as 0.
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("DeviceIsNotType", new byte[] { 30, 31 })]
    public class NotForTypes30And31 : AssignedPlugin
    {
    }
}
