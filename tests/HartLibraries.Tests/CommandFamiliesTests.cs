/*
 * Checks each command library's request encoding and reply parsing by running commands through
 * ReplyingModem, which answers with the given reply bytes and records the last request. Execute
 * returns the request data sent, so each test first compares the bytes sent and then what the
 * reply stored on the device object. Device objects of the other command families are obtained by
 * casting a HartUniversalDevice, and the tests show these views sharing state, such as the long
 * tag, with the universal device.
 */
using System.Linq;
using System.Text;
using ConvertersLib;
using HartUniversalCommandsLib;
using Xunit;

namespace HartLibraries.Tests
{
    /// <summary>
    /// A request built and a reply parsed for each command family, run through
    /// HartLongCommandTransaction as the plug-ins run them.
    /// </summary>
    public class CommandFamiliesTests
    {
        /// <summary>
        /// Encodes a float into four bytes with Converters.SetFloat, so built replies use the same
        /// encoding the parsers read.
        /// </summary>
        private static byte[] Float(float value)
        {
            var buf = new byte[4];
            Converters.SetFloat(value, buf, 0);
            return buf;
        }

        /// <summary>
        /// Joins byte arrays in order to build payloads of several fields.
        /// </summary>
        private static byte[] Concat(params byte[][] parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }

        [Fact]
        public void UniversalLongTagIsSentPaddedToThirtyTwoBytesAndTheReadReplyIsStored()
        {
            var modem = new ReplyingModem();
            var device = new HartUniversalDevice(14, 123, 0x010203);
            // The six tag characters are padded with 26 zero bytes to 32.
            var tag = Encoding.ASCII.GetBytes("PT-101").Concat(new byte[26]).ToArray();

            var sent = modem.Execute(device, new Command22(device, "PT-101"), tag);
            Assert.Equal(22, modem.LastRequest.Command);
            // The address is the manufacturer and device-type codes followed by the three bytes of
            // the device id 0x010203.
            Assert.Equal(new byte[] { 14, 123, 1, 2, 3 }, modem.LastRequest.Address);
            Assert.Equal(tag, sent);

            var reply = Encoding.ASCII.GetBytes("LT-7".PadRight(32));
            // The read sends no data; the space-padded reply is stored trimmed as LongTag.
            Assert.Empty(modem.Execute(device, new Command20(device), reply));
            Assert.Equal("LT-7", device.LongTag);
        }

        [Fact]
        public void MpcAlarmConfigurationIsWrittenBackWithTheAifbBytesRead()
        {
            var modem = new ReplyingModem();
            var universal = new HartUniversalDevice(14, 125, 7);
            var device = (MpcCommandsLib.MpcDevice)universal;

            // The reply's third byte becomes Filtration and its fourth byte the AlarmConfiguration
            // flags.
            modem.Execute(device, new MpcCommandsLib.Command142(device), 2, 9, 3, 0xC1);
            Assert.Equal(3, device.Filtration);
            Assert.Equal(MpcCommandsLib.AlarmConfigFlags.NamurCurrentMode | MpcCommandsLib.AlarmConfigFlags.LowAlarmCurrent
                         | MpcCommandsLib.AlarmConfigFlags.CtrlModemPresence, device.AlarmConfiguration);

            // The leading 2 and 9 are the bytes the previous read returned, written back unchanged
            // before filtration 5 and the flags; CtrlOsc goes out as 0x08 and the stored flags
            // then read OSCILLATOR_ERROR.
            var sent = modem.Execute(device, new MpcCommandsLib.Command141(device, MpcCommandsLib.AlarmConfigFlags.CtrlOsc, 5), 2, 9, 5, 0x08);
            Assert.Equal(141, modem.LastRequest.Command);
            Assert.Equal(new byte[] { 2, 9, 5, 0x08 }, sent);
            Assert.Equal(MpcCommandsLib.AlarmConfigFlags.OSCILLATOR_ERROR, device.AlarmConfiguration);

            // The long tag of commands 240/241 is the one universal commands 20/22 keep.
            modem.Execute(device, new MpcCommandsLib.Command241(device), Encoding.ASCII.GetBytes("MPC".PadRight(32, '\0')));
            Assert.Equal("MPC", device.LongTag);
            Assert.Equal("MPC", universal.LongTag);
        }

        [Fact]
        public void MpcWorkingLimitsAreReadInTheMpc5AndTheMpc3Layout()
        {
            var modem = new ReplyingModem();
            var device = (MpcCommandsLib.MpcDevice)new HartUniversalDevice(14, 123, 7);

            // Four unit-and-float pairs, 20 bytes: maximum and minimum pressure, then minimum and
            // maximum temperature.
            modem.Execute(device, new MpcCommandsLib.Command237(device), Concat(
                new byte[] { 7 }, Float(40), new byte[] { 7 }, Float(-1), new byte[] { 32 }, Float(-40), new byte[] { 32 }, Float(85)));
            Assert.Equal(UnitsCodes.bar, device.MaxWorkPressureUnit);
            Assert.Equal(40f, device.MaxWorkPressure);
            Assert.Equal(-1f, device.MinWorkPressure);
            Assert.Equal(-40f, device.MinWorkTemperature);
            Assert.Equal(85f, device.MaxWorkTemperature);

            // With the same device, three pairs (15 bytes) are read as maximum pressure, then
            // maximum and minimum temperature.
            modem.Execute(device, new MpcCommandsLib.Command237(device), Concat(
                new byte[] { 12 }, Float(250), new byte[] { 33 }, Float(180), new byte[] { 33 }, Float(-20)));
            Assert.Equal(UnitsCodes.kPA, device.MaxWorkPressureUnit);
            Assert.Equal(250f, device.MaxWorkPressure);
            Assert.Equal(UnitsCodes.Fahrenheit, device.MaxWorkTemperatureUnit);
            Assert.Equal(180f, device.MaxWorkTemperature);
            Assert.Equal(-20f, device.MinWorkTemperature);
        }

        [Fact]
        public void MpcProductCodeFieldGivesAProductIdOnlyWhenItHoldsBcdDigits()
        {
            var modem = new ReplyingModem();
            var device = (MpcCommandsLib.MpcDevice)new HartUniversalDevice(14, 123, 7);

            // The string holds the digits of the first fifteen bytes, 30 in all; with a separator
            // they are grouped by four, leaving 88 as the last group.
            modem.Execute(device, new MpcCommandsLib.Command231(device),
                0x00, 0x01, 0x00, 0x04, 0x00, 0x02, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x01, 0x88, 0x00);
            Assert.True(device.ProductId.Valid);
            Assert.Equal("000100040002000000000000000188", device.ProductId.AsString(""));
            Assert.Equal("0001 0004 0002 0000 0000 0000 0001 88", device.ProductId.AsString(" "));

            // ASCII text holds nibbles above 9 (the hyphen is 0x2D), so ProductId is invalid and
            // the bytes are kept as ProductCode with their spaces.
            modem.Execute(device, new MpcCommandsLib.Command231(device), Encoding.ASCII.GetBytes("APC-2000ALW/SG  "));
            Assert.False(device.ProductId.Valid);
            Assert.Equal("APC-2000ALW/SG  ", device.ProductCode);
        }

        [Fact]
        public void LinearisationTableIsWrittenAndReadThreePointsPerBlock()
        {
            var modem = new ReplyingModem();
            var device = (MPCLinTableCommandsLib.LinTableDeviceExtension)new HartUniversalDevice(14, 120, 7);
            // Three points, each an X float followed by a Y float.
            var points = Concat(Float(0.3f), Float(0.2f), Float(0.35f), Float(0.3f), Float(0.4f), Float(0.45f));

            // Block 2's three points go out first, with the block number as the last byte.
            var sent = modem.Execute(device, new MPCLinTableCommandsLib.Command135(device, 2, 0.3f, 0.2f, 0.35f, 0.3f, 0.4f, 0.45f),
                Concat(points, new byte[] { 2 }));
            Assert.Equal(Concat(points, new byte[] { 2 }), sent);

            // Reading sends only the block number; block 6 fills Table[18] to Table[20], three
            // entries per block, so Table[18].X is 0.3 and Table[20].Y is 0.45.
            Assert.Equal(new byte[] { 6 }, modem.Execute(device, new MPCLinTableCommandsLib.Command136(device, 6), points));
            Assert.Equal(0.3f, device.Table[18].X);
            Assert.Equal(0.45f, device.Table[20].Y);
            // The written block is stored too: block 2 starts at index 6, whose Y is 0.2.
            Assert.Equal(0.2f, device.Table[6].Y);
        }

        [Fact]
        public void Li24InputConfigurationUsesTheDeviceCodesUnderEveryName()
        {
            var modem = new ReplyingModem();
            var device = (Li24HartCommandsLib.Li24HartDevice)new HartUniversalDevice(188, 122, 7);

            // Each enum member goes out as its device code, giving exactly 0x80, 2, 2, 102, 0.
            var sent = modem.Execute(device, new Li24HartCommandsLib.Command146(device, Li24HartCommandsLib.InputRanges.Normal,
                    Li24HartCommandsLib.SensorConnections.Four_Wires, Li24HartCommandsLib.CJCTypes.External,
                    Li24HartCommandsLib.SensorTypes.RTD__Sensor_Type____11_, Li24HartCommandsLib.MeasureTypeCodes.T),
                0x80, 2, 2, 102, 0);
            Assert.Equal(new byte[] { 0x80, 2, 2, 102, 0 }, sent);

            // The reply is decoded back into members in the write's order: range, connection, CJC
            // type, sensor type, measure type.
            modem.Execute(device, new Li24HartCommandsLib.Command145(device), 0x81, 4, 3, 128, 128);
            Assert.Equal(Li24HartCommandsLib.InputRanges.Resistance2, device.InputRange);
            Assert.Equal(Li24HartCommandsLib.SensorConnections.twoDifferentialSensors321, device.SensorConnection);
            Assert.Equal(Li24HartCommandsLib.CJCTypes.RemoteCJC, device.CJCType);
            Assert.Equal(Li24HartCommandsLib.SensorTypes.TC_B, device.SensorType);
            Assert.Equal(Li24HartCommandsLib.MeasureTypeCodes.SV1_minus_SV2, device.MeasureType);
        }

        [Fact]
        public void LcdUserUnitGoesAs242OnAnMpt3AndAs244Elsewhere()
        {
            var modem = new ReplyingModem();
            // For this device Command244 goes out as command 242 and Command245 as 243; the device
            // built with other codes below uses 244.
            var mpt3 = (LCDCommandsLib.BrasatraDeviceWithLCD)new HartUniversalDevice(188, 121, 7);
            var layout = Concat(Encoding.ASCII.GetBytes("kg/m3  "), Float(1.5f), Float(2f));

            var sent = modem.Execute(mpt3, new LCDCommandsLib.Command244(mpt3, "kg/m3", 1.5f, 2f), layout);
            Assert.Equal(242, modem.LastRequest.Command);
            Assert.Equal(layout, sent);

            modem.Execute(mpt3, new LCDCommandsLib.Command245(mpt3), Concat(Encoding.ASCII.GetBytes("m      "), Float(0f), Float(3f)));
            Assert.Equal(243, modem.LastRequest.Command);
            // The unit is stored with its padding, and RearrangeAmpl takes the second float.
            Assert.Equal("m      ", mpt3.UserUnit);
            Assert.Equal(3f, mpt3.RearrangeAmpl);

            var mpc5 = (LCDCommandsLib.BrasatraDeviceWithLCD)new HartUniversalDevice(14, 123, 7);
            modem.Execute(mpc5, new LCDCommandsLib.Command244(mpc5, "kg/m3", 1.5f, 2f), layout);
            Assert.Equal(244, modem.LastRequest.Command);
        }

        [Fact]
        public void WriteProtectionSendsTheSecurityCodeAndStoresTheStateTheDeviceReports()
        {
            var modem = new ReplyingModem();
            var universal = new HartUniversalDevice(188, 122, 7);
            // Wraps the universal device; the state the device reports is stored on the universal
            // device.
            var device = new WriteProtectCommandsLib.BrasatraDevice(universal);
            // The code's hex pairs become the bytes 0x12, 0x34, 0x56, 0x78 sent first, followed by
            // the requested state 1.
            var code = new WriteProtectCommandsLib.CustomerSecurityCode("12-34-56-78");

            var sent = modem.Execute(device, new WriteProtectCommandsLib.Command247(device, code, 1), 0x12, 0x34, 0x56, 0x78, 1);
            Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78, 1 }, sent);
            Assert.Equal(1, universal.WriteProtectCode);
        }
    }
}
