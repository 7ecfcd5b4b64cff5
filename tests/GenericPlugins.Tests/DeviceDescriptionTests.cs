/*
 * Exercises the device-description tab: reading shows the simulator's tag and message, edited tag,
 * descriptor, message and date are written, and the device's values are read back through commands
 * 13 and 12. The theory checks that an impossible date or a character outside the accepted set
 * makes the data invalid.
 */
using System;
using System.Windows.Forms;
using HartDeviceDescriptionPlugin;
using HartUniversalCommandsLib;
using PluginTests;
using Xunit;

namespace GenericPlugins.Tests
{
    /// <summary>
    /// 038: tag, descriptor, message and date of the device.
    /// </summary>
    public class DeviceDescriptionTests
    {
        [Fact]
        public void TabReadsAndWritesTagDescriptorMessageAndDate()
        {
            var bus = new SimulatedBus();
            var plugin = bus.Join(new DevicePlugin());
            var gui = (Control)plugin.Gui;

            Ui.Click(gui, "btnReadConfiguration", mustBeEnabled: true);
            Assert.Equal("SIMUL", Ui.Text(gui, "textBoxTag"));
            Assert.Equal("HART DEVICE SIMULATOR", Ui.Text(gui, "textBoxMessage"));

            Ui.Type(gui, "textBoxTag", "PT-101");
            Ui.Type(gui, "textBoxDescriptor", "BOILER INLET");
            Ui.Type(gui, "textBoxMessage", "CHECKED BY QA");
            Ui.Type(gui, "maskedTextBox1", "2021-03-05");
            // IsDataChanged turns true after the edits and false again once they are written, so
            // it tracks differences from the device.
            Assert.True(plugin.IsDataChanged);
            Ui.Click(gui, "btnWriteConfiguration", mustBeEnabled: true);

            var held = bus.ReadBack(d => new Command13(d));
            // Tag and descriptor come back padded to their fixed lengths with trailing spaces,
            // hence TrimEnd before comparing.
            Assert.Equal("PT-101", held.Tag.ToString().TrimEnd());
            Assert.Equal("BOILER INLET", held.Descriptor.ToString().TrimEnd());
            Assert.Equal(new DateTime(2021, 3, 5), held.Date);
            // The message is held apart from tag, descriptor and date and is read through its own
            // Command12 reply.
            Assert.Equal("CHECKED BY QA", bus.ReadBack(d => new Command12(d)).Message.ToString().TrimEnd());
            Assert.False(plugin.IsDataChanged);
        }

        /// <summary>
        /// The 30th of February is refused while the 28th passes; the non-ASCII Ó and ° make the
        /// tag and the message invalid.
        /// </summary>
        [Theory]
        [InlineData("maskedTextBox1", "2021-02-30", false)]
        [InlineData("maskedTextBox1", "2021-02-28", true)]
        [InlineData("textBoxTag", "TAG\u00d3", false)]
        [InlineData("textBoxMessage", "MESSAGE \u00b0C", false)]
        public void TextAndDateAreChecked(string field, string text, bool valid)
        {
            var bus = new SimulatedBus();
            var plugin = bus.Join(new DevicePlugin());
            var gui = (Control)plugin.Gui;
            Ui.Click(gui, "btnReadConfiguration", mustBeEnabled: true);

            Ui.Type(gui, field, text);

            Assert.Equal(valid, plugin.IsDataValid);
        }
    }
}
