using ApplicationCore.MainForm;
using HartUniversalCommandsLib;
using Hart.Universal.Tables;
using Xunit;

namespace HartUniversal.Tests
{
    public class DeviceManagerTests
    {
        [Fact]
        public void IdentifiedDeviceBecomesUniversalDeviceWithCommand0Fields()
        {
            // Command 0 reply: 254, mfr 14, type 123, 5 preambles, univ rev 7, xmtr rev 2,
            // sw rev 16, hw byte 0x9A (revision 19, signaling 2), flags 0x01, id 01 02 03.
            var identified = new HartUniversalDevice();
            Assert.True(new Command0(identified).SetData(new byte[] { 254, 14, 123, 5, 7, 2, 16, 0x9A, 0x01, 0x01, 0x02, 0x03 }));

            var manager = new DeviceManager();
            manager.SetDevice(identified);

            var device = manager.GetDevice<Hart.CommandTransaction.IDevice>() as Hart.Universal.Device;
            Assert.NotNull(device);
            Assert.Equal(14, device.ManufacturerId);
            Assert.Equal(123, device.DeviceType);
            Assert.Equal(0x010203u, device.DeviceId);
            Assert.Equal(5, device.Preambles);
            Assert.Equal(7, device.UniversalCommandRevision);
            Assert.Equal(2, device.TransmitterSpecificCmdRevision);
            Assert.Equal(16, device.SoftwareRevisionLevel);
            Assert.Equal(0x13, device.HardwareRevisionLevel);
            Assert.Equal(PhysicalSignalingCodes.RS_485, device.PhysicalSignalingCode);
            Assert.Equal(FlagAssignments.Multi_Sensor_Field_Device, device.Flags);
            Assert.Same(identified, manager.GetDevice<CommandTransactionLib.IDevice>());
        }
    }
}
