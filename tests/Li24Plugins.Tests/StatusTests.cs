using HartUniversalCommandsLib;
using PluginTests;
using Xunit;

namespace Li24Plugins.Tests
{
    public class StatusTests
    {
        /// <summary>
        /// The status tab reads command 48 on its Read button and shows the device's status: here
        /// the loop current fixed by command 40 in the analog output list.
        /// </summary>
        [Fact]
        public void ReadShowsTheDeviceStatus()
        {
            var bus = new SimulatedBus("14/122/100", IdentificationHost.Detached);
            var plugin = bus.Join(new Li24HartStatusPlugin.DevicePlugin());
            var gui = (System.Windows.Forms.Control)plugin.Gui;
            var fixedList = Ui.Find<StatusCheckBoxList.StatusCheckBoxList>(gui, "listAnalogChannelFixed");

            Ui.Click(gui, "btnReadConfiguration");
            Assert.Equal(0u, fixedList.Status);

            bus.ReadBack(d => new Command40(d, 12f));
            Ui.Click(gui, "btnReadConfiguration");
            Assert.Equal(1u, fixedList.Status);
            Assert.False(string.IsNullOrEmpty(Ui.Text(gui, "txtPVStatus")));
        }
    }
}
