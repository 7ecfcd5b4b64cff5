/*
 * Decodes the reply to HART command 0 into the shared HartUniversalDevice: identity codes,
 * revisions, preamble count and a 24-bit device ID, plus extended fields when the reply is long
 * enough. The polling-address constructor writes that address into the device as soon as the
 * command is built. The short-frame transaction later uses that address.
 */
using System;
using CommandTransactionLib;
using CommonsLib;
using HartFrameLib;
using Converters = ConvertersLib.Converters;

namespace HartUniversalCommandsLib
{
    public class Command0 : HartCommand
    {
        public Command0(HartUniversalDevice device, byte poolAddress)
            : base(0, device, StringRes.Command0Description)
        {
            d.PollingAddress = poolAddress;
        }

        public Command0(HartUniversalDevice device)
            : base(0, device, StringRes.Command0Description)
        {
        }

        /// <summary>
        /// Lets other commands in this assembly reuse this reply parsing under their own number and
        /// description.
        /// </summary>
        internal Command0(byte cmdNo, HartUniversalDevice device, String description)
            : base(cmdNo, device, description)
        {
        }

        #region ICommand implementation

        public override Boolean SetData(Byte[] data)
        {
            // Twelve bytes reach the end of the device ID. A shorter reply returns false and
            // leaves the device unchanged. Byte 0 is never read.
            if (data.Length < 12)
                return false;

            d.ManufacturerIdentificationCode = data[1];
            d.ManufacturerDeviceTypeCode = data[2];
            d.NumberOfPreambles = data[3];
            d.UniversalCommandRevision = data[4];
            d.TransmitterSpecificCmdRevision = data[5];
            d.SoftwareRevision = data[6];
            d.HardwareRevision = data[7];
            d.DeviceFunctionFlags = data[8];
            // The big-endian 24-bit ID is reversed into the low bytes of a zeroed buffer. On a
            // little-endian machine, bytes 01 02 03 give 0x010203 = 66051.
            var buf = new Byte[4];
            buf[2] = data[9];
            buf[1] = data[10];
            buf[0] = data[11];
            d.DeviceIdNumber = BitConverter.ToInt32(buf, 0);
            // Bytes 12–16 are read only when all five are present.
            if (data.Length >= 17)
            {
                d.MinimumNumberOfPreambles = data[12];
                d.MaximumNumberOfDeviceVariables = data[13];
                d.ConfigurationChangeCounter = Converters.GetUInt16(data, 14);
                d.ExtendedFieldDeviceStatus = data[16];
            }
            return true;
        }

        #endregion ICommand implementation
    }
}
