/*
 * Checks that the modem plugin lists the serial ports System.IO.Ports reports, and that it saves
 * and loads the chosen port. It also checks that the choice is still there when the host disposes
 * the config control and asks for Gui again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BTMPlugin;
using Xunit;

namespace Btm.Tests
{
    public class ModemPluginTests
    {
        [Fact]
        public void PortChoice_IsListed_SavedAndLoaded_AndKeptWhenTheHostRecreatesTheControl()
        {
            // Under Mono the list is what System.IO.Ports reports for this machine.
            string[] ports = SerialInterface.SerialPort.GetPortNames();
            var plugin = new ModemPlugin();
            var gui = (PluginConfigControl) plugin.Gui;
            var combo = (ComboBox) gui.Controls.Find("comboBox1", true)[0];
            Assert.Equal(ports.OrderBy(p => p), combo.Items.Cast<string>().OrderBy(p => p));
            // Without ports nothing can be chosen, so SaveConfig must be empty and the rest of the
            // test is skipped.
            if (ports.Length == 0)
            {
                // A machine without serial ports has nothing to choose.
                Assert.Empty(plugin.SaveConfig());
                return;
            }

            plugin.LoadConfig(new Dictionary<string, string> { { "SerialPortName", ports[0] } });
            Assert.Equal(ports[0], plugin.SaveConfig()["SerialPortName"]);
            // Status reports the chosen port name.
            Assert.Equal(ports[0], plugin.Status);

            // After disposal Gui hands out a new control that still shows the loaded port, so the
            // choice outlives the control.
            gui.Dispose();
            var recreated = (PluginConfigControl) plugin.Gui;

            Assert.NotSame(gui, recreated);
            Assert.Equal(ports[0], recreated.SerialPortName);
            Assert.Equal(ports[0], plugin.SaveConfig()["SerialPortName"]);
        }
    }
}
