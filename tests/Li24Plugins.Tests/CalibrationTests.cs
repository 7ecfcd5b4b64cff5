using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConvertersLib;
using HartDeviceSimulator;
using InterfacesLib;
using PluginGuiInterface;
using PluginTests;
using Xunit;

namespace Li24Plugins.Tests
{
    /// <summary>
    /// The input-calibration wizards, opened from their menu items and run to the end on the
    /// simulated device: protection code, lower trim point, upper trim point.
    /// </summary>
    public class CalibrationTests
    {
        /// <summary>What the simulated device stored for a calibration command: unit and value.</summary>
        private static Tuple<byte, float> Stored(SimulatedBus bus, byte command)
        {
            var fields = (Dictionary<string, byte[]>)typeof(SimulatedDevice)
                .GetField("_fields", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bus.Device);
            var data = fields["cal" + command];
            return Tuple.Create(data[0], Converters.GetFloat(data, 1));
        }

        private static ToolStripMenuItem MenuItem(IPlugin plugin) =>
            ((IMenuSupportedGui)plugin.Gui).GetMenuItems().OfType<ToolStripMenuItem>().Single();

        private static WizardDriver WriteTrimPoint(WizardDriver driver, string value) => driver
            .Step(w => WizardDriver.Find<TextBox>(w, "newPvValueTextBox") != null)
            .Do(w => WizardDriver.Find<TextBox>(w, "newPvValueTextBox").Text = value)
            .Step(w => WizardDriver.Find<Control>(w, "writeNewPvValue").Enabled)
            .Do(w => WizardDriver.Click(w, "writeNewPvValue"));

        /// <summary>Once the wizard has ended, its last step no longer polls the device into the reading.</summary>
        private static void AssertNoLongerPolled(Label reading)
        {
            reading.Text = "ended";
            System.Threading.Thread.Sleep(500);
            Assert.Equal("ended", reading.Text);
        }

        private static WizardDriver PassProtection() => new WizardDriver()
            .Step(w => WizardDriver.Find<TextBox>(w, "captchaTextBox") != null)
            .Do(w => WizardDriver.Find<TextBox>(w, "captchaTextBox").Text = WizardDriver.Captcha(w))
            .Next();

        [Fact]
        public void Li24WizardAsksForTheProtectionCodeAndWritesBothTrimPoints()
        {
            var bus = new SimulatedBus("188/122/12", IdentificationHost.Detached);
            var plugin = bus.Join(new Li24InputCalibrationPlugin.DevicePlugin());

            // A wrong code keeps the wizard on the protection step and marks the code box.
            object protection = null;
            var driver = new WizardDriver()
                .Step(w => WizardDriver.Find<TextBox>(w, "captchaTextBox") != null)
                .Do(w => { protection = WizardDriver.CurrentStep(w); WizardDriver.Find<TextBox>(w, "captchaTextBox").Text = "WRONG"; })
                .Do(w => WizardDriver.Click(w, "btnNext"))
                .Step(w => WizardDriver.Find<TextBox>(w, "captchaTextBox").BackColor == System.Drawing.Color.LightPink)
                .Do(w => Assert.Same(protection, WizardDriver.CurrentStep(w)))
                .Do(w => WizardDriver.Find<TextBox>(w, "captchaTextBox").Text = WizardDriver.Captcha(w))
                .Next();
            WriteTrimPoint(driver, "1.5").Step(w => Stored(bus, 202).Item2 != 0f).Next();
            Label reading = null;
            WriteTrimPoint(driver, "80").Step(w => Stored(bus, 203).Item2 != 0f)
                .Do(w => reading = WizardDriver.Find<Label>(w, "currentPvValue")).Do(w => WizardDriver.Click(w, "btnNext"));

            Assert.True(driver.Play(() => MenuItem(plugin).PerformClick()));
            AssertNoLongerPolled(reading);
            Assert.Equal(1.5f, Stored(bus, 202).Item2);
            Assert.Equal(80f, Stored(bus, 203).Item2);
        }

        /// <summary>
        /// The APT2000 wizard calibrates SV1 (commands 220, 221); an upper point closer than 10 to
        /// the lower one is refused with a message and not written.
        /// </summary>
        [Fact]
        public void Apt2000WizardWritesBothTrimPointsAtLeastTheMinimumSpanApart()
        {
            var bus = new SimulatedBus("188/121/8", IdentificationHost.Detached);
            var plugin = bus.Join(new APT2kInputCalibrationPlugin.DevicePlugin());
            bus.Send(new HartUniversalCommandsLib.Command44(bus.HartDevice, HartUniversalCommandsLib.UnitsCodes.Fahrenheit));
            string refused = null;

            var driver = PassProtection();
            WriteTrimPoint(driver, "75").Step(w => Stored(bus, 220).Item2 == 75f).Next();
            WriteTrimPoint(driver, "80")
                .Step(w => (refused = MessageBoxText()) != null)
                .Do(w => AnswerMessageBox("OK"));
            Label reading = null;
            WriteTrimPoint(driver, "90").Step(w => Stored(bus, 221).Item2 == 90f)
                .Do(w => reading = WizardDriver.Find<Label>(w, "currentPvValue")).Do(w => WizardDriver.Click(w, "btnNext"));

            Assert.True(driver.Play(() => MenuItem(plugin).PerformClick()));
            AssertNoLongerPolled(reading);
            Assert.NotNull(refused);
            Assert.Equal(75f, Stored(bus, 220).Item2);
            Assert.Equal(90f, Stored(bus, 221).Item2);
            // Written in the unit of the SV1 reading the steps show (degrees C), not the PV's.
            Assert.Equal((byte)HartUniversalCommandsLib.UnitsCodes.Celsius, Stored(bus, 220).Item1);
            Assert.Equal((byte)HartUniversalCommandsLib.UnitsCodes.Celsius, Stored(bus, 221).Item1);
        }

        private static Form MessageBox() =>
            Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);

        private static string MessageBoxText() => MessageBox()?.Text;

        private static void AnswerMessageBox(string answer)
        {
            var button = MessageBox().Controls.Cast<Control>().OfType<Button>().First(b => b.Text.Replace("&", "") == answer);
            button.BeginInvoke((Action)button.PerformClick);
        }
    }
}
