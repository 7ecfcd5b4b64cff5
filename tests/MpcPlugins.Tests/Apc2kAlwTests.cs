/*
 * Drives the APC-2000ALW settings tab on a simulated device. It reads the configuration, changes
 * the alarm flags, the alarm current and the filtration track bar, and writes them. Each value is
 * then checked with ReadBack, which asks a fresh device object and not the plug-in's own. The test
 * also writes the start point through the plug-in's IStartPointRadPlugin side. Finally it checks
 * that Reset with undo sensor trim removes a trim once the confirmation is answered.
 */
using System.Windows.Forms;
using CommonControls;
using DevExpress.XtraEditors;
using HartCommonPracticeDevicePlugin;
using Mpc5CommandsLib;
using MpcCommandsLib;
using PluginTests;
using Xunit;

namespace MpcPlugins.Tests
{
    /// <summary>
    /// 016: the APC-2000ALW (MPC5) settings tab.
    /// </summary>
    public class Apc2kAlwTests
    {
        [Fact]
        public void TabReadsAndWritesAlarmsFiltrationStartPointAndResetsToFactorySettings()
        {
            // With eventAggregator the host is an AggregatingTestHost, so plug-ins that subscribe
            // to the host receive what is published.
            var bus = new SimulatedBus("14/123/24", eventAggregator: true);
            var plugin = bus.Join(new APC2kAlwDevicePlugin.DevicePlugin());
            var gui = (Control)plugin.Gui;

            Ui.Click(gui, "btnReadConfiguration");
            Assert.Equal("APC-2000ALW", Ui.Text(gui, "tbxProductCode").Trim());
            Assert.Equal("250.0", Ui.Text(gui, "tbxPressureTo"));

            Ui.Find<CommonControls.CheckEdit>(gui, "cheHartError").Checked = true;
            Ui.Find<MyLookUpEdit>(gui, "cbxAlarmCurrent").EditValue = "Low";
            Ui.Find<TrackBarControl>(gui, "trackBarControl1").Value = 5;
            Assert.True(plugin.IsDataChanged);
            Ui.Click(gui, "btnWriteConfiguration");

            var held = bus.ReadBack(d => new Mpc5Device(d), d => new Mpc5CommandsLib.Commands.Command142(d));
            // The two ticked settings come back as one flags value, so the assertion needs exactly
            // their OR and no other flag.
            Assert.Equal(AlarmConfigFlags.HartError | AlarmConfigFlags.AlarmCurrentSignal, held.AlarmConfiguration);
            Assert.Equal(5, held.Filtration);

            // The start point (rad) is edited on the common practice tab, which asks this plug-in.
            var startPoint = (IStartPointRadPlugin)plugin;
            // The command is run on the host directly, as the common practice tab would run it,
            // not through this tab's Write button.
            bus.Host.DoCommands(new[] { startPoint.GetStartPointRadWriteCommand("0.25") });
            Assert.Equal(0.25f, bus.ReadBack(d => new MpcDevice(d), d => new Command243(d)).StartPointRad);

            // A sensor trim moved away from the factory point is undone after the confirmation.
            bus.Send(new Command131((MpcDevice)bus.HartDevice, 0, HartUniversalCommandsLib.UnitsCodes.kPA, 3f));
            Ui.Find<DevExpress.XtraEditors.CheckEdit>(gui, "rbtnUndoSensorTrim").Checked = true;
            // AnswerMessageBox clicks Yes from a timer while the modal confirmation is open;
            // without an answer the reset would not run.
            Ui.AnswerMessageBox(() => Ui.Click(gui, "btnReset"), "Yes");
            // Command131 moved the lower trim to 3 kPa beforehand, so reading 0 here shows the
            // reset reached the device.
            Assert.Equal(0f, bus.ReadBack(d => new MpcDevice(d), d => new Command129(d)).SensorLowerTrimPoint);
        }
    }
}
