/*
 * Turns manufacturer, device type and hardware revision bytes into a display name. Devices from
 * any other manufacturer just get the decimal type code. For the manufacturer in
 * StringRes.ManufacturerId, type 122 is first split by hardware revision. Then two lookup tables,
 * each indexed downward from a fixed type code, are tried, followed by two single-type names.
 */
using System;

namespace HartUniversalCommandsLib
{
    public static class DeviceTypeNames
    {
        private static readonly String[] Items = new[]
                                                 {
                                                     StringRes.BC7F,
                                                     StringRes.BC7E,
                                                     StringRes.BC7D,
                                                     StringRes.BC7C,
                                                     StringRes.BC7B,
                                                     StringRes.LI24Hart,
                                                     StringRes.APT2000ALW,
                                                     "Pressure device Exi HART 7",
                                                     "Pressure device Exd HART 7",
                                                     "Pressure device Safety HART 7",
                                                     "LI-24L/G Safety",
                                                     "LI-24L/G",
                                                     "APM-2",
                                                     "MPT20",
                                                 };

        private static readonly String[] ApisItems = new[]
                                                     {
                                                         "APIS-1XX",
                                                         "APIS-2XX",
                                                     };

        public static string GetName(byte manufacturer, byte deviceType, byte hardwareRevision)
        {
            // The manufacturer byte is formatted as two uppercase hex digits and compared ignoring
            // case, so a byte of 10 is compared as "0A".
            if (!manufacturer.ToString("X2").Equals(StringRes.ManufacturerId, StringComparison.OrdinalIgnoreCase))
                return deviceType.ToString();

            // The type-122 checks run in this order: revisions 80–167, then 168 and above, then
            // 24–79. Below revision 24, type 122 falls through to the table and gets Items[5].
            if (deviceType == 122 &&
                 hardwareRevision >= 80 && 
                 hardwareRevision < 168)
                return StringRes.LI24ALW;
            if (deviceType == 122 && 
                 hardwareRevision >= 168)
                return StringRes.LI24G;
            if (deviceType == 122 && 
                 hardwareRevision >= 24)
                return StringRes.LI24GSIL;

            // Items[0] names type 127 and each following entry names one type lower, so the 14
            // entries cover types 127 down to 114. Type 122 lands on index 5.
            var i = 127 - deviceType;
            if (i >= 0 && i < Items.Length)
                return Items[i];
            // Types 31 and 30 map to the two ApisItems entries. A type above 31 gives a negative
            // index and is skipped.
            i = 31 - deviceType;
            if (i >= 0 && i < ApisItems.Length)
                return ApisItems[i];

            if (deviceType == 117)
                return "LI-24G/L Safety";
            if (deviceType == 116)
                return "LI-24L/G";
            return deviceType.ToString();
        }
    }
}
