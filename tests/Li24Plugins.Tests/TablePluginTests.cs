using System.Linq;
using System.Windows.Forms;
using CommonsLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using Li24HartCommandsLib;
using PluginTests;
using TablePluginGui;
using Xunit;

namespace Li24Plugins.Tests
{
    /// <summary>
    /// The input (linearisation, command 149) and output (command 148) table tabs on the simulated
    /// LI-24: read, edit with the table's buttons, write.
    /// </summary>
    public class TablePluginTests
    {
        private static float[][] Table(PluginGui gui) => gui.Points.Select(p => new[] { p.X, p.Y }).ToArray();

        /// <summary>The device's table read on a device object of its own (info, then each entry).</summary>
        private static float[][] DeviceTable(SimulatedBus bus, bool output)
        {
            var universal = new HartUniversalDevice();
            new HartShortCommandTransaction(bus.Modem, universal, new Command0(universal, 0)).Execute();
            var device = new Li24HartDevice(universal);
            HartCommand Command(byte sub, byte entry) => output
                ? (HartCommand)new Command148(device, sub, entry, 0f, 0f)
                : new Command149(device, sub, entry, 0f, 0f);
            new HartLongCommandTransaction(bus.Modem, universal, Command(0, 0)).Execute();
            int records = (output ? device.OutTableInfo : device.LinTableInfo).NoOfRecords;
            for (byte i = 0; i < records; i++)
                new HartLongCommandTransaction(bus.Modem, universal, Command(1, i)).Execute();
            return (output ? device.OutTable : device.LinTable).Take(records).Select(p => new[] { p.X, p.Y }).ToArray();
        }

        private static void Select(PluginGui gui, int row)
        {
            var grid = Ui.Find<DataGridView>(gui, "grid");
            grid.CurrentCell = grid.Rows[row].Cells[grid.ColumnCount - 1];
        }

        [Fact]
        public void InputTableIsReadEditedAndWritten()
        {
            var bus = new SimulatedBus("14/122/100", IdentificationHost.Detached);
            IDevicePlugin plugin = bus.Join(new InTablePlugin.DevicePlugin());
            var gui = (PluginGui)plugin.Gui;

            bus.Host.Read(plugin);
            Assert.Equal(new[] { new[] { 0f, 0f }, new[] { 100f, 100f } }, Table(gui));

            Select(gui, 1);
            Ui.Click(gui, "btnInsert");
            Assert.True(plugin.IsDataChanged);
            bus.Host.Write(plugin);

            Assert.Equal(new[] { new[] { 0f, 0f }, new[] { 50f, 50f }, new[] { 100f, 100f } }, DeviceTable(bus, false));
            Assert.Equal(new[] { new[] { 0f, 4f }, new[] { 100f, 20f } }, DeviceTable(bus, true));
            Assert.False(plugin.IsDataChanged);
        }

        [Fact]
        public void OutputTableIsReadEditedAndWrittenWithItsButtons()
        {
            var bus = new SimulatedBus("14/121/8", IdentificationHost.Detached);
            IDevicePlugin plugin = bus.Join(new OutTablePlugin.DevicePlugin());
            var gui = (PluginGui)plugin.Gui;

            Ui.Click(gui, "btnReadFromDevice");
            Assert.Equal(new[] { new[] { 0f, 4f }, new[] { 100f, 20f } }, Table(gui));

            Select(gui, 1);
            Ui.Click(gui, "btnInsert");
            Ui.Click(gui, "btnWriteToDevice");

            Assert.Equal(new[] { new[] { 0f, 4f }, new[] { 50f, 12f }, new[] { 100f, 20f } }, DeviceTable(bus, true));
            Assert.Equal(Table(gui), DeviceTable(bus, true));
        }

        /// <summary>
        /// A shorter table deletes the entries the device holds beyond it; an unchanged table sends
        /// nothing; a table the device would refuse is not written.
        /// </summary>
        [Fact]
        public void WriteSendsOnlyAChangedValidTableAndDeletesSurplusEntries()
        {
            var bus = new SimulatedBus("14/122/100", IdentificationHost.Detached);
            IDevicePlugin plugin = bus.Join(new OutTablePlugin.DevicePlugin());
            var gui = (PluginGui)plugin.Gui;
            bus.Host.Read(plugin);
            Assert.Empty(plugin.GetWriteCommands());

            Select(gui, 1);
            Ui.Click(gui, "btnInsert");
            bus.Host.Write(plugin);
            Assert.Equal(3, DeviceTable(bus, true).Length);

            Select(gui, 1);
            Ui.Click(gui, "btnRemove");
            bus.Host.Write(plugin);
            Assert.Equal(new[] { new[] { 0f, 4f }, new[] { 100f, 20f } }, DeviceTable(bus, true));

            Select(gui, 0);
            Ui.Click(gui, "btnRemove");
            Assert.True(plugin.IsDataChanged);
            Assert.False(plugin.IsDataValid);
            Assert.Empty(plugin.GetWriteCommands());
        }

        [Fact]
        public void CheckTableFindsTheFaultsTheDeviceWouldRefuse()
        {
            var info = new UserTableInfo(new byte[] { 0, 2, 3, 2 }, 0);
            Point P(float x, float y) => new Point(x, y);

            Assert.Equal(UserTableInfoStatusFlags.OK, Presenter.CheckTable(new[] { P(0, 0), P(1, 5) }, info));
            Assert.Equal(UserTableInfoStatusFlags.EmptyTable, Presenter.CheckTable(new Point[0], info));
            Assert.Equal(UserTableInfoStatusFlags.TooFewPoints, Presenter.CheckTable(new[] { P(0, 0) }, info));
            Assert.Equal(UserTableInfoStatusFlags.NotMonotonous, Presenter.CheckTable(new[] { P(0, 0), P(0, 5) }, info));
            Assert.Equal(UserTableInfoStatusFlags.NotMonotonous, Presenter.CheckTable(new[] { P(2, 0), P(1, 5) }, info));
            Assert.Equal(UserTableInfoStatusFlags.BadRelations, Presenter.CheckTable(new[] { P(0, 0), P(1, 0), P(2, 0), P(3, 0) }, info));
        }
    }
}
