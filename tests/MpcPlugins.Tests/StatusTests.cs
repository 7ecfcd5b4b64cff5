/*
 * Tests the status tabs of three MPC families against the simulated device. Each test first reads
 * with a clean status and expects nothing ticked. It then puts bytes into the device's command 48
 * status with SetTransmitterStatus and reads again to see which entries get ticked. The MPC5 test
 * runs the plug-in's read commands on the host beforehand, because the meaning of its bits depends
 * on the software revision read there.
 */
using System.Windows.Forms;
using PluginTests;
using Xunit;

namespace MpcPlugins.Tests
{
    /// <summary>
    /// 049, 051, 054: the status tabs of the MPC families read command 48 and show its bits.
    /// </summary>
    public class StatusTests
    {
        [Fact]
        public void Mpc1TabShowsTheStatusBitsOfTheDevice()
        {
            var bus = new SimulatedBus("188/127/10", eventAggregator: true);
            var plugin = bus.Join(new Mpc1ExtendedStatusPlugin.DevicePlugin());
            var gui = (Control)plugin.Gui;

            Ui.Click(gui, "btnReadConfiguration");
            // A first read on the fresh device must tick nothing, so any later ticks come from the
            // injected bytes.
            Assert.Empty(Ui.Checked(gui, "listDeviceSpecificStatus"));

            // EEPROM CRC error (bit 2) and the active-low "primary variable out of limits" (bit 11).
            bus.SetTransmitterStatus(2, 0xF0, 0x04);
            // Command 40 puts the device into fixed current mode at 12, which is why Output 1
            // appears among the fixed analog channels.
            bus.Send(new HartUniversalCommandsLib.Command40(bus.HartDevice, 12f));
            Ui.Click(gui, "btnReadConfiguration");
            Assert.Equal(new[] { "EEPROM CRC error", "Primary variable out of limits" }, Ui.Checked(gui, "listDeviceSpecificStatus"));
            Assert.Equal(new[] { "Output 1" }, Ui.Checked(gui, "listAnalogChannelFixed"));
        }

        [Fact]
        public void Mpc3TabShowsTheStatusBitsOfTheDevice()
        {
            var bus = new SimulatedBus("14/125/56", eventAggregator: true);
            var plugin = bus.Join(new Mpc3ExtendedStatusPlugin.DevicePlugin());
            var gui = (Control)plugin.Gui;

            Ui.Click(gui, "btnReadConfiguration");
            Assert.Empty(Ui.Checked(gui, "listDeviceSpecificStatus"));

            // Five bytes go into status positions 0 to 4.
            bus.SetTransmitterStatus(0, 0, 3, 0xB8, 0x80);
            Ui.Click(gui, "btnReadConfiguration");
            // Two entries are expected, in the order the list shows them.
            Assert.Equal(new[] { "ADS1220 error", "Output current fixed" }, Ui.Checked(gui, "listDeviceSpecificStatus"));
            Assert.Equal("3", Ui.Text(gui, "tbxNoOfChanges"));
        }

        [Fact]
        public void Mpc5TabShowsTheStatusBitsOfTheDevice()
        {
            var bus = new SimulatedBus("14/123/24", eventAggregator: true);
            var plugin = bus.Join(new Mpc5ExtendedStatusPlugin.DevicePlugin());
            var gui = (Control)plugin.Gui;
            // The main window's Read: command 230 gives the CPU software revision (3.8), whose
            // status bits are active high.
            bus.Host.DoCommands(plugin.GetReadCommands());

            Ui.Click(gui, "btnReadConfiguration");
            Assert.Empty(Ui.Checked(gui, "listDeviceSpecificStatus"));

            // One byte at position 2; with this revision's active-high bits it ticks only the
            // fixed-output entry.
            bus.SetTransmitterStatus(2, 0x40);
            Ui.Click(gui, "btnReadConfiguration");
            Assert.Equal(new[] { "OUTPUT_CURRENT_FIXED" }, Ui.Checked(gui, "listDeviceSpecificStatus"));
        }
    }
}
