/*
 * Checks that the read-only static data tab shows the process connection, separator and manifold
 * the simulated device reports. It also checks that the tab yields no write commands and lists
 * ProcessConnectionType in its report section.
 */
using System.Windows.Forms;
using PluginTests;
using Xunit;

namespace MpcPlugins.Tests
{
    /// <summary>
    /// 061: the static data / materials tab (read only: the plug-in writes nothing).
    /// </summary>
    public class StaticDataMaterialsTests
    {
        [Fact]
        public void TabShowsTheMaterialsTheDeviceReports()
        {
            var bus = new SimulatedBus("14/123/24", eventAggregator: true);
            var plugin = bus.Join(new StaticDataMaterialsPlugin.DevicePlugin());
            var gui = (Control)plugin.Gui;

            Ui.Click(gui, "btnReadConfiguration");

            // The connection text is compared untrimmed, while the two codes are trimmed.
            Assert.Equal("M 20 x 1,5", Ui.Text(gui, "tbxProcessConnectionType"));
            Assert.Equal("NONE", Ui.Text(gui, "tbxSeparatorCode").Trim());
            Assert.Equal("NONE", Ui.Text(gui, "tbxManifoldCode").Trim());
            Assert.Empty(plugin.GetWriteCommands());
            Assert.Contains(plugin.GetReportSection().Values, e => e.UniversalName == "ProcessConnectionType");
        }
    }
}
