/*
 * Drives the APC-2000 (MPC) settings tab on a simulated device. It reads the configuration, edits
 * the long tag, an alarm flag, the alarm current and filtration, and writes. It then confirms each
 * value through ReadBack on a fresh device object. For the reset, an upper sensor trim is set with
 * command 130, and the test shows that answering No keeps it while Yes restores it.
 */
using System.Windows.Forms;
using CommonControls;
using DevExpress.XtraEditors;
using MpcCommandsLib;
using PluginTests;
using Xunit;

namespace MpcPlugins.Tests
{
    /// <summary>
    /// 017: the APC-2000 (MPC) settings tab.
    /// </summary>
    public class Apc2kTests
    {
        [Fact]
        public void TabReadsAndWritesLongTagAlarmsAndFiltrationAndResetsToFactorySettings()
        {
            var bus = new SimulatedBus("14/127/10", eventAggregator: true);
            var plugin = bus.Join(new APC2kDevicePlugin.DevicePlugin());
            var gui = (Control)plugin.Gui;

            Ui.Click(gui, "btnReadConfiguration");
            Assert.Equal("APC-2000", Ui.Text(gui, "tbxProductCode").Trim());

            Ui.Type(gui, "tbxLongTag", "TANK 7-LEVEL");
            Ui.Find<CommonControls.CheckEdit>(gui, "cheAdcError").Checked = true;
            Ui.Find<MyLookUpEdit>(gui, "cbxAlarmCurrent").EditValue = "Low alarm current";
            Ui.Type(gui, "filtrationTextBox", "6");
            Assert.True(plugin.IsDataValid);
            Ui.Click(gui, "btnWriteConfiguration");

            var held = bus.ReadBack(d => new MpcDevice(d), d => new Command142(d));
            Assert.Equal(AlarmConfigFlags.AdcError | AlarmConfigFlags.LowAlarmCurrent, held.AlarmConfiguration);
            Assert.Equal(6, held.Filtration);
            // The tag is compared after Trim, so trailing padding in the field does not count.
            Assert.Equal("TANK 7-LEVEL", bus.ReadBack(d => new MpcDevice(d), d => new Command241(d)).LongTag.Trim());

            // A sensor trim is undone only after the confirmation is answered with Yes.
            bus.Send(new Command130((MpcDevice)bus.HartDevice, 0, HartUniversalCommandsLib.UnitsCodes.kPA, 90f));
            Ui.Find<RadioButton>(gui, "rbtnUndoSensorTrim").Checked = true;
            Ui.AnswerMessageBox(() => Ui.Click(gui, "btnReset"), "No");
            // No leaves the device untouched: the upper trim is still the 90 sent above.
            Assert.Equal(90f, bus.ReadBack(d => new MpcDevice(d), d => new Command129(d)).SensorUpperTrimPoint);
            Ui.AnswerMessageBox(() => Ui.Click(gui, "btnReset"), "Yes");
            // After Yes the upper trim reads 100, the value the reset writes on this simulated
            // device.
            Assert.Equal(100f, bus.ReadBack(d => new MpcDevice(d), d => new Command129(d)).SensorUpperTrimPoint);
        }
    }
}
