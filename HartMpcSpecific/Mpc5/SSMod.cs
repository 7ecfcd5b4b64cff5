/*
 * Decodes the word at bytes 2–3 of the transmitter-specific status using one of five flag layouts
 * chosen by firmware family. Below software 2.0, the word's top five bits are inverted. From 2.0
 * on, bit 15 comes from the field device status rather than from the buffer. GetValue writes into
 * the array given to Create, so every read can change that caller's byte 2.
 */
using System;
using SsModFlags = Mpc5StatusExtensionLib.SSModFlags;
using SSModFlagsRev3 = Mpc5StatusExtensionLib.SSModFlagsRev3;
using SSModFlagsSil = Mpc5StatusExtensionLib.SSModFlagsSil;
using SsModFlagsSil21 = Mpc5StatusExtensionLib.SSModFlagsSil21;
using SsModFlagsSil22 = Mpc5StatusExtensionLib.SSModFlagsSil22;

namespace Hart.MpcSpecific.Mpc5
{
    public class SsMod : StatusFlags
    {
        private readonly Device _device;
        private readonly byte[] _transmitterSpecificStatus;
        private static readonly Revision Revision20 = new Revision(2, 0);

        private SsMod(Device device, byte[] transmitterSpecificStatus)
        {
            _device = device;
            _transmitterSpecificStatus = transmitterSpecificStatus;
        }

        public static SsMod Create(Device device, byte[] transmitterSpecificStatus)
        {
            return new SsMod(device, transmitterSpecificStatus);
        }
        public static SsMod Create(Hart.Universal.Device device, Revision cpuSoftwareRevision, byte[] transmitterSpecificStatus)
        {
            return new SsMod(new Device(device) { CpuSoftwareRevision = cpuSoftwareRevision }, transmitterSpecificStatus);
        }

        protected override uint GetValue()
        {
            // XOR with 0xF800 flips bits 11–15. For example, bytes 0x08, 0x01 give 0x0801 ^ 0xF800
            // = 0xF001.
            if(_device.CpuSoftwareRevision < Revision20)
                return GetUInt16(_transmitterSpecificStatus, 2) ^ 0xf800u;

            // Clears bit 15 of the word, then sets it only when bit 0x20 of the field device
            // status is set. For example, byte 0x85 becomes 0x05 without that status bit.
            _transmitterSpecificStatus[2] &= 0x7f;
            if((_device.FieldDeviceStatus.Value & 0x20) != 0)
                _transmitterSpecificStatus[2] |= 0x80;
            return GetUInt16(_transmitterSpecificStatus, 2);
        }

        protected override Type GetValueType()
        {
            // Tested from most to least specific: SIL 2.2 or newer (or the two device types), then
            // exactly 2.1, then any SIL, then Rev3.
            if(_device.IsMpc5Sil22OrNewer())
                return typeof(SsModFlagsSil22);
            if(_device.IsMpc5Sil21())
                return typeof(SsModFlagsSil21);
            if(_device.IsMpc5Sil())
                return typeof(SSModFlagsSil);
            if(_device.IsMpc5Rev3())
                return typeof(SSModFlagsRev3);
            return typeof(SsModFlags);
        }
    }
}
