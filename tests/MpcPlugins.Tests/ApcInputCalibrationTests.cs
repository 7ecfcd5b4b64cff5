/*
 * Tests the APC-2000 input calibration wizard, which opens from the plug-in's menu. The first test
 * walks the whole wizard. A wrong protection code keeps the step, and the right code, read by
 * reflection from the current step, passes it. Lower point 5 and upper point 95 are then applied
 * and shown, and command 129 on a fresh device confirms them. The second test builds the
 * lower-point step alone to check which texts enable applying a point.
 */
using System.Reflection;
using System.Windows.Forms;
using CommonWizard;
using MpcCommandsLib;
using PluginGuiInterface;
using PluginTests;
using Xunit;

namespace MpcPlugins.Tests
{
    /// <summary>
    /// 018: the input calibration wizard of the APC-2000 transmitters (menu item, not a tab).
    /// </summary>
    public class ApcInputCalibrationTests
    {
        /// <summary>
        /// Reads a private instance field by name; if no such field exists, GetField returns null
        /// and the GetValue call throws.
        /// </summary>
        private static object Field(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// The code the protection step drew into its picture (the user reads it off the image).
        /// </summary>
        private static string Captcha(Form wizard)
        {
            // The view's NextClicked delegate has as Target the object handling Next, whose
            // _currentStep holds the code in captchaString. Renaming any of these private members
            // breaks this lookup.
            var next = (System.Delegate)typeof(WizardView).GetField("NextClicked", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard);
            return (string)Field(Field(next.Target, "_currentStep"), "captchaString");
        }

        [Fact]
        public void WizardTrimsLowerAndUpperPointAndShowsThemAtTheEnd()
        {
            var bus = new SimulatedBus("14/123/24", eventAggregator: true);
            var plugin = bus.Join(new APCInputCalibrationPlugin.DevicePlugin());
            // The second menu item is expected to open a WizardView; WithDialog fails the test
            // when no such form appears.
            var menuItem = ((IMenuSupportedGui)plugin.Gui).GetMenuItems()[1];
            string lower = null, upper = null;

            Ui.WithDialog(f => f is WizardView, () => menuItem.PerformClick(), wizard =>
            {
                Ui.Type(wizard, "tbxCaptchaString", "WRONG");
                Ui.Click(wizard, "btnNext");
                // A wrong code must keep the protection step on screen, so its code box is still
                // visible.
                Assert.True(Ui.Find<Control>(wizard, "tbxCaptchaString").Visible);
                Ui.Type(wizard, "tbxCaptchaString", Captcha(wizard));
                Ui.Click(wizard, "btnNext");

                Ui.Type(wizard, "tbxNewPvValue", "5");
                Ui.Click(wizard, "btnSetNewPvValue");
                Ui.Click(wizard, "btnNext");

                Ui.Type(wizard, "tbxNewPvValue", "95");
                Ui.Click(wizard, "btnSetNewPvValue");
                Ui.Click(wizard, "btnNext");

                // The end step fills its labels once the device has answered. PumpUntil waits
                // until the upper label no longer reads "-", up to 5 s, without failing on
                // timeout.
                Ui.PumpUntil(() => Ui.Text(wizard, "lblUpperPointValue") != "-");
                lower = Ui.Text(wizard, "lblLowerPointValue");
                upper = Ui.Text(wizard, "lblUpperPointValue");
                Ui.Click(wizard, "btnNext");
            });

            // The points are shown with three decimals, so 5 reads as "5.000".
            Assert.Equal("5.000", lower);
            Assert.Equal("95.000", upper);
            var held = bus.ReadBack(d => new MpcDevice(d), d => new Command129(d));
            Assert.Equal(5f, held.SensorLowerTrimPoint);
            Assert.Equal(95f, held.SensorUpperTrimPoint);
        }
    
        /// <summary>
        /// The cases are a decimal, a negative, an empty text, digits with a comma among them, and
        /// a word; only the first two may be applied.
        /// </summary>
        [Theory]
        [InlineData("12.5", true)]
        [InlineData("-3", true)]
        [InlineData("", false)]
        [InlineData("1,2.3", false)]
        [InlineData("ten", false)]
        public void ATrimPointIsAppliedOnlyWhenItIsANumber(string text, bool applicable)
        {
            var bus = new SimulatedBus("14/123/24", eventAggregator: true);
            var logic = new APCInputCalibrationPlugin.CalibrationWizard.WizardLogic(bus.Modem, (Mpc5CommandsLib.Mpc5Device)bus.HartDevice, bus.Host);
            var wizard = new WizardView();
            var step = new APCInputCalibrationPlugin.CalibrationWizard.LowerPointStep.SetLowerPointValuePresenter(logic);
            // Only the lower-point step is put on the view, without the protection step in front
            // of it.
            new WizardPresenter(wizard, step);
            wizard.Show();

            // Typing 7 first means the case text, even an empty one, is a real change of the box's
            // text.
            Ui.Type(wizard, "tbxNewPvValue", "7");
            Ui.Type(wizard, "tbxNewPvValue", text);

            Assert.Equal(applicable, Ui.Find<Control>(wizard, "btnSetNewPvValue").Enabled);
            Assert.Equal(!applicable, Ui.Find<CommonControls.TextBox>(wizard, "tbxNewPvValue").IsNotValid);
            // Next stays off until a point has been applied to the device.
            Assert.False(Ui.Find<Control>(wizard, "btnNext").Enabled);
            // Cancel and Dispose end the step and close the form, so no window outlives the test.
            step.Cancel();
            wizard.Dispose();
        }
    }
}
