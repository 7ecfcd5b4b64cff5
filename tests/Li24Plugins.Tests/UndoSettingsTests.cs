using HartUniversalCommandsLib;
using InterfacesLib;
using PluginTests;
using Xunit;

namespace Li24Plugins.Tests
{
    public class UndoSettingsTests
    {
        private static float DeviceDamping(SimulatedBus bus) => bus.ReadBack(d => new Command15(d)).DampingValue;

        /// <summary>
        /// The factory-settings tab sends command 138 only when the user confirms: "No" leaves the
        /// device as it is, "Yes" returns it to its factory settings.
        /// </summary>
        [Fact]
        public void RestoresFactorySettingsOnlyAfterConfirmation()
        {
            var bus = new SimulatedBus("14/122/100", IdentificationHost.Detached);
            var plugin = bus.Join(new Li24UndoSettingsPlugin.DevicePlugin());
            var gui = (System.Windows.Forms.Control)plugin.Gui;
            bus.ReadBack(d => new Command34(d, 5f));
            Assert.Equal(5f, DeviceDamping(bus));

            string asked = Dialogs.AnswerMessageBox(() => Ui.Click(gui, "btnRestoreFactorySettings"), "No");
            Assert.Contains("factory settings", asked);
            Assert.Equal(5f, DeviceDamping(bus));

            Dialogs.AnswerMessageBox(() => Ui.Click(gui, "btnRestoreFactorySettings"), "Yes");
            Assert.Equal(1f, DeviceDamping(bus));
        }
    }
}
