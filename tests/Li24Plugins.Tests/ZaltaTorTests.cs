/*
 * Tests the ZaltaTor device plug-in's tab against a simulated bus. Each test builds its own
 * SimulatedBus and prepares it by passing HART commands to ReadBack, directly or through Held. It
 * then creates the tab with Tab and presses its get and set buttons through the Ui helpers.
 * Finally it checks the tab's controls, or builds the matching read commands to check what the
 * device holds. No state is shared between tests beyond the two static helpers.
 */
using System.Linq;
using System.Windows.Forms;
using HartUniversalCommandsLib;
using InterfacesLib;
using Li24HartCommandsLib;
using PluginTests;
using Xunit;

namespace Li24Plugins.Tests
{
    /// <summary>
    /// The D72 tab (015 ZaltaTor) against the simulated LI-24: it reads and writes the input
    /// parameters and the alarms, and makes its report section.
    /// </summary>
    public class ZaltaTorTests
    {
        /// <summary>
        /// Returns the Li24HartDevice that the command was built on, so the caller can read the
        /// values the command carried or received (for example BiasChan1 after Command143).
        /// </summary>
        private static Li24HartDevice Held(SimulatedBus bus, System.Func<Li24HartDevice, HartCommand> command)
        {
            // The variable is assigned inside the factory lambda, so it stays null if ReadBack
            // never calls the factory.
            Li24HartDevice device = null;
            bus.ReadBack(d => command(device = new Li24HartDevice(d)));
            return device;
        }

        /// <summary>
        /// Returns the plug-in as Join hands it back, together with its Gui cast to a Control so
        /// the Ui helpers can search it by control name.
        /// </summary>
        private static (IDevicePlugin plugin, Control gui) Tab(SimulatedBus bus)
        {
            var plugin = bus.Join<IDevicePlugin>(new ZaltaTor.DevicePlugin());
            return (plugin, (Control)plugin.Gui);
        }

        [Fact]
        public void ReadsAndWritesTheInputParameters()
        {
            var bus = new SimulatedBus("14/122/100", IdentificationHost.Detached);
            // Sensor type 103 is written here; the lookup below is expected to show it under the
            // Pt200 name.
            Held(bus, d => new Command146(d, InputRanges._400_Ohm, SensorConnections._3_Wire, CJCTypes.NoCJC,
                (SensorTypes)103, MeasureTypeCodes.SV1));
            Held(bus, d => new Command144(d, UnitsCodes.Celsius, 0f, UnitsCodes.Celsius, 1.5f, 0f, 0f, 0f));
            var (_, gui) = Tab(bus);

            Ui.Click(gui, "getDeviceButton");
            // The 1.5 written with Command144 above must come back through the tab's read into
            // biasChan1Text.
            Assert.Equal(1.5f, float.Parse(Ui.Text(gui, "biasChan1Text")));
            Assert.Equal("Pt200 α=0.003850 (IEC 751)", Ui.Text(gui, "resistSensorLookUp"));

            Ui.Type(gui, "biasChan2Text", (-0.25f).ToString());
            var connection = Ui.Find<DevExpress.XtraEditors.RadioGroup>(gui, "connectionRadioGroup");
            // The radio index is set to the enum's numeric value, so the radio group's item order
            // must match SensorConnections.
            connection.SelectedIndex = (int)SensorConnections._4_Wire;
            Ui.Click(gui, "setDeviceButton");

            Assert.Equal(-0.25f, Held(bus, d => new Command143(d)).BiasChan1);
            // Reading with Command145 shows that the write changed only the connection and kept
            // the range and sensor type seeded with Command146.
            var input = Held(bus, d => new Command145(d));
            Assert.Equal(SensorConnections._4_Wire, input.SensorConnection);
            Assert.Equal(InputRanges._400_Ohm, input.InputRange);
            Assert.Equal((SensorTypes)103, input.SensorType);
        }

        [Fact]
        public void ChangingTheUnitConvertsTheRangeAndWritesItsCode()
        {
            var bus = new SimulatedBus("14/122/100", IdentificationHost.Detached);
            bus.ReadBack(d => new Command44(d, UnitsCodes.Celsius));
            // The range ends at 150 °C; switching the unit to °F must show 150 × 9 / 5 + 32 = 302
            // in pressureEndText.
            bus.ReadBack(d => new Command35(d, UnitsCodes.Celsius, 150f, 0f));
            Held(bus, d => new Command144(d, UnitsCodes.Celsius, 0f, UnitsCodes.Celsius, 1.5f, 0f, 0f, 0f));
            var (_, gui) = Tab(bus);

            Ui.Click(gui, "getDeviceButton");
            Ui.Find<DevExpress.XtraEditors.LookUpEdit>(gui, "unitLookUp").EditValue = "°F";
            Assert.Equal(302f, float.Parse(Ui.Text(gui, "pressureEndText")));
            Ui.Click(gui, "setDeviceButton");

            // After the write, both the PV unit (read back with Command15) and the bias unit
            // (Command143) must be Fahrenheit, so the unit change reaches more than one command.
            Assert.Equal(UnitsCodes.Fahrenheit, bus.ReadBack(d => new Command15(d)).PVUnitsCode);
            Assert.Equal(UnitsCodes.Fahrenheit, Held(bus, d => new Command143(d)).BiasUnit);
            Assert.Equal("°F", Ui.Find<DevExpress.XtraEditors.LookUpEdit>(gui, "unitLookUp").EditValue);
        }

        [Fact]
        public void ReadsAndWritesTheAlarms()
        {
            var bus = new SimulatedBus("14/122/100", IdentificationHost.Detached);
            // Mask 0x0208 has two bits set (0x0200 and 0x0008), which the test expects as two
            // checked items in the alarm list.
            Held(bus, d => new Command140(d, IMode.NAMUR_MODE | IMode.ALARM_CURRENT_HI, 0x0208, 3.6f));
            var (_, gui) = Tab(bus);

            Ui.Click(gui, "getDeviceButton");
            Assert.True(Ui.Find<CheckBox>(gui, "namurCheckBox").Checked);
            Assert.Equal(2, Ui.Find<DevExpress.XtraEditors.RadioGroup>(gui, "alarmsRadioGroup").SelectedIndex);
            var alarms = Ui.Find<CheckedListBox>(gui, "checkedListBox1");
            Assert.Equal(2, alarms.CheckedItems.Count);

            // Index 0 of the alarm radio group is expected to write ALARM_CURRENT_CUSTOM, and
            // clearing the NAMUR box drops NAMUR_MODE from the mode.
            Ui.Find<DevExpress.XtraEditors.RadioGroup>(gui, "alarmsRadioGroup").SelectedIndex = 0;
            Ui.Type(gui, "customAlarmCurrentText", 3.7f.ToString());
            Ui.Find<CheckBox>(gui, "namurCheckBox").Checked = false;
            // Checking item 0 adds bit 0x0001 to the mask read in, giving 0x0208 | 0x0001 =
            // 0x0209.
            alarms.SetItemChecked(0, true);
            Ui.Click(gui, "setDeviceButton");

            var held = Held(bus, d => new Command139(d));
            Assert.Equal(IMode.ALARM_CURRENT_CUSTOM, held.IMode);
            Assert.Equal(3.7f, held.CustomAlarmCurrent);
            Assert.Equal(0x0209, held.AlarmMask);
        }

        [Fact]
        public void MakesItsReport()
        {
            var bus = new SimulatedBus("14/122/100", IdentificationHost.Detached);
            Held(bus, d => new Command140(d, IMode.ALARM_CURRENT_CUSTOM, 0x0100, 3.8f));
            var (plugin, gui) = Tab(bus);
            Ui.Click(gui, "getDeviceButton");

            var report = plugin.GetReportSection();
            Assert.NotNull(report.Values);
            // The expected text is formatted with the current culture, the same way the report is
            // checked to format it, so the decimal separator matches.
            Assert.Equal($"{3.8f:0.00} mA", report.Values.Single(e => e.UniversalName == "CustomAlarmCurrent").Value);
            Assert.Contains("SENSOR_FAILURE", report.Values.Single(e => e.UniversalName == "AlarmMask").UniversalValue.ToString());
        }
    }
}
