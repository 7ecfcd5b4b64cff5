/*
 * Classifies a HART device into MPT model families by its manufacturer device type code and, for
 * codes 121 and 122, its hardware revision. SsMod calls these checks in sequence to choose a
 * status flag type.
 */
using HartFrameLib;
using HartUniversalCommandsLib;

namespace Li24HartCommandsLib
{
    public static class DeviceExtensions
    {
        public static bool IsMpt2(this HartUniversalDevice device)
        {
            // For code 122 the revision ranges are 16 or below (Mpt2), 80–167 (Mpt5) and 168 or
            // above (Mpt7); revisions 17–79 match none of them.
            return device.ManufacturerDeviceTypeCode == 122 && (device.HardwareRevision <= 16);
        }

        public static bool IsMpt3(this IHartUniversalDevice device)
        {
            return device.ManufacturerDeviceTypeCode == 121 && (device.HardwareRevision <=8);
        }

        public static bool IsMpt5(this HartUniversalDevice device)
        {
            return device.ManufacturerDeviceTypeCode == 122 && device.HardwareRevision >= 80 && device.HardwareRevision < 168;
        }

        public static bool IsMpt7(this HartUniversalDevice device)
        {
            return device.ManufacturerDeviceTypeCode == 122 && !(device.HardwareRevision < 168);
        }

        public static bool IsMpt9(this IHartUniversalDevice device)
        {
            return device.ManufacturerDeviceTypeCode == 116;
        }

        public static bool IsMpt9Sil(this IHartUniversalDevice device)
        {
            return device.ManufacturerDeviceTypeCode == 117;
        }

        /// <summary>
        /// IsMpt10 and IsMpt9 test the same code, as do the two Sil variants, so each pair returns
        /// the same answer for any device.
        /// </summary>
        public static bool IsMpt10(this IHartUniversalDevice device)
        {
            return device.ManufacturerDeviceTypeCode == 116;
        }

        public static bool IsMpt10Sil(this IHartUniversalDevice device)
        {
            return device.ManufacturerDeviceTypeCode == 117;
        }

        public static bool IsMpt20(this IHartUniversalDevice device)
        {
            return device.ManufacturerDeviceTypeCode == 114;
        }
    }
}
