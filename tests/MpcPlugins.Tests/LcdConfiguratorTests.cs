/*
 * Reads the LCD tab from the simulated device and checks the shown settings. It then changes local
 * operation, the decimal point, both display variables and the user rerange fields, and writes.
 * Commands 133 and 245 are read on a fresh device object to see what the device now holds.
 */
using System.Windows.Forms;
using CommonControls;
using HartUniversalCommandsLib;
using LCDCommandsLib;
using PluginTests;
using Xunit;

namespace MpcPlugins.Tests
{
    /// <summary>
    /// 046: the LCD tab.
    /// </summary>
    public class LcdConfiguratorTests
    {
        [Fact]
        public void TabReadsAndWritesTheLcdSettings()
        {
            var bus = new SimulatedBus("14/123/24", eventAggregator: true);
            var plugin = bus.Join(new LCDConfiguratorPlugin.DevicePlugin());
            var gui = (Control)plugin.Gui;

            Ui.Click(gui, "btnReadConfiguration");
            Assert.Equal("Enabled", Ui.Find<MyLookUpEdit>(gui, "cbxLocalOperation").EditValue);
            Assert.Equal("Integral LCD", Ui.Find<MyLookUpEdit>(gui, "cbxMeterInformationConf").EditValue);
            Assert.Equal("XX.XXX", Ui.Find<MyLookUpEdit>(gui, "cbxMeterDisplayDecimalPoint").EditValue);

            Ui.Find<MyLookUpEdit>(gui, "cbxLocalOperation").EditValue = "Disabled";
            Ui.Find<MyLookUpEdit>(gui, "cbxMeterDisplayDecimalPoint").EditValue = "XXX.XX";
            // Both display-variable choices end up in one flags value, checked as the OR of the
            // two after the write.
            Ui.Find<MyLookUpEdit>(gui, "cbxLCD1DisplayVar").EditValue = "Percent of range";
            Ui.Find<MyLookUpEdit>(gui, "cbxLCD2DisplayVar").EditValue = "User rerange";
            Ui.Type(gui, "tbxUserUnit", "m3");
            // Shift and amplitude are typed as text and come back as the floats 1.5 and 2.
            Ui.Type(gui, "tbxRearrangeShift", "1.5");
            Ui.Type(gui, "tbxRearrangeAmpl", "2");
            Assert.True(plugin.IsDataChanged);
            Assert.True(plugin.IsDataValid);
            Ui.Click(gui, "btnWriteConfiguration");

            // ReadBack builds its own device wrapper, so the assertions see the device's state and
            // not values held by the plug-in's device object.
            var held = bus.ReadBack(d => new BrasatraDeviceWithLCD(d), d => new Command133(d));
            Assert.Equal(LcdLocalControl.Disabled, held.LCDControlMode);
            Assert.Equal(LcdMeterDisplayDecimalPoint.XXX_XX, held.LCDMeterDisplayDecimalPoint);
            Assert.Equal(LcdMeterDisplayVariable.PercentOfRange | LcdMeterDisplayVariable.UserRerange, held.LCDMeterDisplayVariable);
            var user = bus.ReadBack(d => new BrasatraDeviceWithLCD(d), d => new Command245(d));
            Assert.Equal("m3", user.UserUnit.Trim());
            Assert.Equal(1.5f, user.RearrangeShift);
            Assert.Equal(2f, user.RearrangeAmpl);
        }
    }
}
