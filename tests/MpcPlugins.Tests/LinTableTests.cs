/*
 * Tests the MPC linearisation table tab. The first test reads 21 rows, edits one Y cell, writes,
 * and reads the table back with command 136. The second shows that a falling X column blocks the
 * write until Sort reorders the rows.
 */
using System.Windows.Forms;
using MPCLinTableCommandsLib;
using PluginTests;
using Xunit;

namespace MpcPlugins.Tests
{
    /// <summary>
    /// 056: the linearisation table of the MPC transmitters (21 points, shown in percent).
    /// </summary>
    public class LinTableTests
    {
        /// <summary>
        /// Grid column indexes of the X and Y values.
        /// </summary>
        private const int X = 1, Y = 2;

        [Fact]
        public void TabReadsEditsAndWritesTheTable()
        {
            var bus = new SimulatedBus("188/123/24", eventAggregator: true);
            var plugin = bus.Join(new MPCLinTablePlugin.DevicePlugin());
            var gui = (Control)plugin.Gui;

            Ui.Click(gui, "btnReadFromDevice");
            var grid = Ui.Find<DataGridView>(gui, "grid");
            Assert.Equal(21, grid.Rows.Count);
            // Row 10 is the middle of the 21 rows; its Y shows 50.00 in percent.
            Assert.Equal("50.00", grid.Rows[10].Cells[Y].Value);
            Assert.False(plugin.IsDataChanged);

            Ui.EditCell(gui, "grid", 10, Y, "60");
            Assert.True(plugin.IsDataChanged);
            Ui.Click(gui, "btnWriteToDevice");

            var held = bus.ReadBack(d => new LinTableDeviceExtension(d), d => new Command136(d, 3));
            // The grid shows percent while the device holds fractions, so 60 in the grid is 0.6,
            // compared to four decimals.
            Assert.Equal(0.6f, held.Table[10].Y, 4);
            Assert.Equal(0.55f, held.Table[11].Y, 4);
        }

        [Fact]
        public void ATableWhoseXFallsIsNotWrittenUntilItIsSorted()
        {
            var bus = new SimulatedBus("188/123/24", eventAggregator: true);
            var plugin = bus.Join(new MPCLinTablePlugin.DevicePlugin());
            var gui = (Control)plugin.Gui;
            Ui.Click(gui, "btnReadFromDevice");

            // Equal neighbours are allowed, a falling X is not.
            Ui.EditCell(gui, "grid", 5, X, "30");
            Assert.True(plugin.IsDataValid);
            // 35 in row 5 exceeds the X of the row after it, so the column falls and the table is
            // invalid.
            Ui.EditCell(gui, "grid", 5, X, "35");
            Assert.False(plugin.IsDataValid);
            // An invalid table yields no write commands, and Write only shows a message box: the
            // count of executed commands stays the same.
            Assert.Empty(plugin.GetWriteCommands());
            int sent = bus.Host.Executed.Count;
            Ui.AnswerMessageBox(() => Ui.Click(gui, "btnWriteToDevice"), "OK");
            Assert.Equal(sent, bus.Host.Executed.Count);

            Ui.Click(gui, "btnSort");
            Assert.True(plugin.IsDataValid);
            // Sorting moves the 35 down to row 6.
            Assert.Equal("35.00", Ui.Find<DataGridView>(gui, "grid").Rows[6].Cells[X].Value);
            // Once sorted, the table yields 7 write commands again.
            Assert.Equal(7, plugin.GetWriteCommands().Count);
        }
    }
}
