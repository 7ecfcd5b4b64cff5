/*
 * Drives the common-practice tab through its controls against a simulated bus, checking both the
 * fields shown and what the simulated device holds afterwards. Each test builds a fresh
 * SimulatedBus, joins a new DevicePlugin and reads the configuration before editing, so every edit
 * starts from the device's own values. Writes are checked by reading the device back as a
 * Command15 reply, and input checks by the plugin's IsDataValid flag.
 */
using System.Windows.Forms;
using CommonControls;
using HartCommonPracticeDevicePlugin;
using HartUniversalCommandsLib;
using PluginTests;
using Xunit;

namespace GenericPlugins.Tests
{
    /// <summary>
    /// 037: range values, unit, damping and transfer function of the device.
    /// </summary>
    public class CommonPracticeTests
    {
        [Fact]
        public void TabReadsAndWritesRangeUnitDampingAndTransferFunction()
        {
            var bus = new SimulatedBus();
            var plugin = bus.Join(new DevicePlugin());
            var gui = (Control)plugin.Gui;

            // Reading first fills every field; the expected texts are the simulator's starting
            // values, an upper range of 100 and an upper sensor limit of 850, shown with three
            // decimals.
            Ui.Click(gui, "btnReadConfiguration", mustBeEnabled: true);
            Assert.Equal("100.000", Ui.Text(gui, "txtUpperRangeValue"));
            Assert.Equal("850.000", Ui.Text(gui, "txtUpperSensorLimit"));

            // The range follows the unit: 0..100 degC become 273.15..373.15 K.
            Ui.Find<MyLookUpEdit>(gui, "cmbPVUnits").EditValue = UnitsCodes.Kelvin;
            // Only the unit was changed, yet the shown range is converted with it: 100 + 273.15 =
            // 373.150.
            Assert.Equal("373.150", Ui.Text(gui, "txtUpperRangeValue"));
            Ui.Type(gui, "txtUpperRangeValue", "400");
            Ui.Type(gui, "txtDampingValue", "2.5");
            Ui.Find<MyLookUpEdit>(gui, "cmbTransferFunction").EditValue = TransferFunctionCodes.Square_root;
            Assert.True(plugin.IsDataValid);
            // The lower range was never typed, so it goes out as its converted value 273.15, which
            // the read-back below expects.
            Ui.Click(gui, "btnWriteConfiguration", mustBeEnabled: true);

            // The asserts that follow check the state the device holds after the write, not the
            // form's fields.
            var held = bus.ReadBack(d => new Command15(d));
            Assert.Equal(UnitsCodes.Kelvin, held.PVUnitsCode);
            // The third argument is the decimal precision of xUnit's float comparison, so 400 must
            // match to three places.
            Assert.Equal(400f, held.UpperRangeValue, 3);
            Assert.Equal(273.15f, held.LowerRangeValue, 3);
            Assert.Equal(2.5f, held.DampingValue, 3);
            Assert.Equal(TransferFunctionCodes.Square_root, held.TransferFunctionCode);

            // The device answers its sensor limits in the new unit: 850 degC is 1123.15 K.
            Ui.Click(gui, "btnReadConfiguration", mustBeEnabled: true);
            Assert.Equal("1123.150", Ui.Text(gui, "txtUpperSensorLimit"));
        }

        /// <summary>
        /// The cases sit on the edges: 850 and -200 pass while 0.01 beyond either fails, damping
        /// passes at 60 and fails at 60.5, and text that is not a number is invalid.
        /// </summary>
        [Theory]
        [InlineData("txtUpperRangeValue", "850", true)]
        [InlineData("txtUpperRangeValue", "850.01", false)]
        [InlineData("txtLowerRangeValue", "-200", true)]
        [InlineData("txtLowerRangeValue", "-200.01", false)]
        [InlineData("txtLowerRangeValue", "ten", false)]
        [InlineData("txtDampingValue", "60", true)]
        [InlineData("txtDampingValue", "60.5", false)]
        public void RangeAndDampingAreChecked(string field, string text, bool valid)
        {
            var bus = new SimulatedBus();
            var plugin = bus.Join(new DevicePlugin());
            var gui = (Control)plugin.Gui;
            Ui.Click(gui, "btnReadConfiguration", mustBeEnabled: true);

            Ui.Type(gui, field, text);

            Assert.Equal(valid, plugin.IsDataValid);
        }

        [Fact]
        public void SensorLimitsAreCheckedInTheUnitOfTheRange()
        {
            var bus = new SimulatedBus();
            var plugin = bus.Join(new DevicePlugin());
            var gui = (Control)plugin.Gui;
            Ui.Click(gui, "btnReadConfiguration", mustBeEnabled: true);

            // 850 degC is 1123.15 K: 1123 K lies inside the limits, 1124 K beyond them.
            Ui.Find<MyLookUpEdit>(gui, "cmbPVUnits").EditValue = UnitsCodes.Kelvin;
            Ui.Type(gui, "txtUpperRangeValue", "1123");
            Assert.True(plugin.IsDataValid);
            // 1124 K lies past 1123.15 K, so a check that compared in degC against 850 would
            // wrongly pass both values; only a check in the range's unit refuses this one.
            Ui.Type(gui, "txtUpperRangeValue", "1124");
            Assert.False(plugin.IsDataValid);
        }
    }
}
