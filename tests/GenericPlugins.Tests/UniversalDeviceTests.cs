/*
 * Tests identification of the simulated device and its universal tab. A search by polling address
 * builds identification commands, runs them on the bus host and expects only the device's own
 * address to answer; a search by tag answers only for the matching tag. Further tests read the
 * identity on the tab, write address, preambles and numbers, check the input bounds, and save the
 * device proxy to a stream to verify it against the same and a different device.
 */
using System.Linq;
using System.Windows.Forms;
using HartUniversalCommandsLib;
using HartUniversalDevicePlugin;
using InterfacesLib;
using PluginTests;
using Xunit;

namespace GenericPlugins.Tests
{
    /// <summary>
    /// 043: identification of the device (search by polling address and by tag) and its tab.
    /// </summary>
    public class UniversalDeviceTests
    {
        [Fact]
        public void SearchByAddressFindsTheDeviceOnlyAtItsPollingAddress()
        {
            var bus = new SimulatedBus();
            var plugin = (IDeviceIdentificationPlugin)bus.Identification;

            // With a null address list the plugin builds 16 commands, one for each polling address
            // from 0 to 15, the range the tab accepts.
            var commands = plugin.GetIdentificationCommands((int[])null);
            Assert.Equal(16, commands.Count);
            bus.Host.DoCommands(commands);

            // Exactly one command succeeds, as the simulated device answers at its single address
            // and all others report errors.
            Assert.Equal(1, commands.Count(c => !c.Status.IsError));
            var device = (HartUniversalDevice)plugin.Device;
            // The found device must carry the simulator's codes and the bus device's id.
            Assert.Equal(14, device.ManufacturerIdentificationCode);
            Assert.Equal(122, device.ManufacturerDeviceTypeCode);
            Assert.Equal((int)bus.Device.DeviceId, device.DeviceIdNumber);
        }

        [Fact]
        public void SearchByTagFindsOnlyTheDeviceWithThatTag()
        {
            var bus = new SimulatedBus();
            var plugin = (IDeviceTagIdentificationPlugin)bus.Identification;

            // Each tag search builds one command, so Single both picks it and checks the count.
            var wrong = plugin.GetIdentificationCommands("NOSUCH");
            bus.Host.DoCommands(wrong);
            Assert.True(wrong.Single().Status.IsError);

            var right = plugin.GetIdentificationCommands("SIMUL");
            bus.Host.DoCommands(right);
            Assert.False(right.Single().Status.IsError);
            // The device found by tag is read from the same identification object, seen through
            // its address-search interface.
            var device = (HartUniversalDevice)((IDeviceIdentificationPlugin)bus.Identification).Device;
            Assert.Equal((int)bus.Device.DeviceId, device.DeviceIdNumber);
        }

        [Fact]
        public void TabShowsIdentityAndWritesAddressPreamblesAndNumbers()
        {
            var bus = new SimulatedBus();
            var plugin = bus.Join(new DevicePlugin());
            var gui = (Control)plugin.Gui;

            Ui.Click(gui, "btnReadConfiguration", mustBeEnabled: true);
            Assert.Equal("0", Ui.Text(gui, "textBoxPollingAddress"));
            // The device id is shown padded with zeros to six digits.
            Assert.Equal(bus.Device.DeviceId.ToString("000000"), Ui.Text(gui, "textBoxDeviceID"));
            Assert.Equal("123456", Ui.Text(gui, "textBoxSensorSerialNumber"));

            Ui.Type(gui, "textBoxPollingAddress", "3");
            Ui.Type(gui, "textBoxPreambles", "7");
            Ui.Type(gui, "textBoxFinalAssemblyNumber", "4242");
            Ui.Type(gui, "textBoxSensorSerialNumber", "777");
            Assert.True(plugin.IsDataChanged);
            Assert.True(plugin.IsDataValid);
            // Polling address and preambles are checked on the simulated device itself, the two
            // numbers through Command16 and Command14 replies.
            Ui.Click(gui, "btnWriteConfiguration", mustBeEnabled: true);

            Assert.Equal(3, bus.Device.PollingAddress);
            Assert.Equal(7, bus.Device.Preambles);
            Assert.Equal(4242u, bus.ReadBack(d => new Command16(d)).FinalAssemblyNumber);
            Assert.Equal(777u, bus.ReadBack(d => new Command14(d)).SensorSerialNumber);
        }

        [Fact]
        public void SavedConfigurationIsRecognisedOnlyForTheDeviceItWasTakenFrom()
        {
            var bus = new SimulatedBus();
            var plugin = bus.Join(new DevicePlugin());
            var stream = new System.IO.MemoryStream();
            new SerializeHelper.ProxyViewKeeper(new[] { (SerializeHelper.SerializeProxyDevice)plugin.DeviceProxy })
                .Save(stream, typeof(HartUniversalDeviceSerializeProxy));
            // Save leaves the stream at its end, so it is rewound before Load reads it.
            stream.Position = 0;
            var keeper = SerializeHelper.ProxyViewKeeper.Load(stream, typeof(HartUniversalDeviceSerializeProxy));
            var identify = (IDeviceIdentificationPlugin)bus.Identification;

            // The saved keeper verifies for the device it came from, and CreateDevice rebuilds a
            // device with the same address.
            Assert.True(identify.Verify(keeper));
            var created = (HartUniversalDevice)identify.CreateDevice(keeper);
            Assert.Equal(bus.HartDevice.Address, created.Address);

            // A bus built with a different identity string must not accept the keeper.
            var other = new SimulatedBus("14/121/8");
            Assert.False(((IDeviceIdentificationPlugin)other.Identification).Verify(keeper));
        }

        /// <summary>
        /// Edges: preambles 3 to 20, polling address up to 15, sensor serial number 0 to 16777215
        /// (2^24 - 1), final assembly number up to 4294967295 (uint.MaxValue); letters, fractions
        /// and negatives are refused.
        /// </summary>
        [Theory]
        [InlineData("textBoxPreambles", "2", false)]
        [InlineData("textBoxPreambles", "3", true)]
        [InlineData("textBoxPreambles", "20", true)]
        [InlineData("textBoxPreambles", "21", false)]
        [InlineData("textBoxPreambles", "x", false)]
        [InlineData("textBoxPollingAddress", "15", true)]
        [InlineData("textBoxPollingAddress", "16", false)]
        [InlineData("textBoxSensorSerialNumber", "16777215", true)]
        [InlineData("textBoxSensorSerialNumber", "16777216", false)]
        [InlineData("textBoxSensorSerialNumber", "-1", false)]
        [InlineData("textBoxFinalAssemblyNumber", "4294967295", true)]
        [InlineData("textBoxFinalAssemblyNumber", "1.5", false)]
        public void EditedValuesAreCheckedBeforeWriting(string field, string text, bool valid)
        {
            var bus = new SimulatedBus();
            var plugin = bus.Join(new DevicePlugin());
            var gui = (Control)plugin.Gui;
            Ui.Click(gui, "btnReadConfiguration", mustBeEnabled: true);

            Ui.Type(gui, field, text);

            Assert.Equal(valid, plugin.IsDataValid);
            // The write button follows validity, so invalid input cannot be written.
            Assert.Equal(valid, Ui.Find<Control>(gui, "btnWriteConfiguration").Enabled);
        }
    }
}
