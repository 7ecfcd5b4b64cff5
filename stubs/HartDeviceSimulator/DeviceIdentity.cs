// Stand-in for a HART field device on a modem (hardware these machines lack): the identities the
// simulated device can take, one for each device family the device plug-ins are written for.
using System.Collections.Generic;
using System.Linq;

namespace HartDeviceSimulator
{
    /// <summary>
    /// Device families; each answers its own set of device-specific commands.
    /// </summary>
    public enum DeviceFamily
    {
        Generic,
        Li24,
        Apt2000,
        Li24Sil,
        Mpc5,
        Sil,
        Mpc3,
        Mpc1
    }

    /// <summary>
    /// What command 0 tells about the device: manufacturer, device type and revisions.
    /// </summary>
    public class DeviceIdentity
    {
        public DeviceIdentity(string name, DeviceFamily family, byte manufacturer, byte deviceType,
            byte hardwareRevision, byte softwareRevision, byte universalRevision, byte specificRevision)
        {
            Name = name;
            Family = family;
            Manufacturer = manufacturer;
            DeviceType = deviceType;
            HardwareRevision = hardwareRevision;
            SoftwareRevision = softwareRevision;
            UniversalRevision = universalRevision;
            SpecificRevision = specificRevision;
        }

        public string Name { get; }
        public DeviceFamily Family { get; }
        public byte Manufacturer { get; }
        public byte DeviceType { get; }
        public byte HardwareRevision { get; }
        public byte SoftwareRevision { get; }
        public byte UniversalRevision { get; }
        public byte SpecificRevision { get; }

        /// <summary>
        /// Key under which the choice is saved: manufacturer/type/hardware revision.
        /// </summary>
        public string Key => Manufacturer + "/" + DeviceType + "/" + HardwareRevision;

        public override string ToString() => Name;

        /// <summary>
        /// One identity per family the device plug-ins are assigned to (manufacturer 14, and 188 where
        /// plug-ins ask for it). The generic device carries an unassigned manufacturer code.
        /// </summary>
        public static readonly IList<DeviceIdentity> All = new[]
        {
            new DeviceIdentity("Generic HART device (250/1)", DeviceFamily.Generic, 250, 1, 1, 1, 5, 1),
            new DeviceIdentity("LI-24 ALW (14/122, hw 100)", DeviceFamily.Li24, 14, 122, 100, 5, 5, 1),
            new DeviceIdentity("LI-24 (188/122, hw 12)", DeviceFamily.Li24, 188, 122, 12, 3, 5, 1),
            new DeviceIdentity("APT2000ALW (14/121)", DeviceFamily.Apt2000, 14, 121, 8, 3, 5, 1),
            new DeviceIdentity("APT2000ALW (188/121)", DeviceFamily.Apt2000, 188, 121, 8, 3, 5, 1),
            new DeviceIdentity("LI-24 SIL (14/117)", DeviceFamily.Li24Sil, 14, 117, 24, 1, 5, 1),
            new DeviceIdentity("LI-24 SIL (188/117)", DeviceFamily.Li24Sil, 188, 117, 24, 1, 5, 1),
            new DeviceIdentity("MPC5 / APC-2000ALW (14/123)", DeviceFamily.Mpc5, 14, 123, 24, 3, 5, 1),
            new DeviceIdentity("MPC5 / APC-2000ALW (188/123)", DeviceFamily.Mpc5, 188, 123, 24, 3, 5, 1),
            new DeviceIdentity("SIL pressure HART 7 (14/118)", DeviceFamily.Sil, 14, 118, 16, 2, 7, 1),
            new DeviceIdentity("MPC3 (14/125)", DeviceFamily.Mpc3, 14, 125, 56, 16, 5, 1),
            new DeviceIdentity("MPC1 / APC-2000 (14/127)", DeviceFamily.Mpc1, 14, 127, 10, 1, 5, 1),
            new DeviceIdentity("MPC1 / APC-2000 (14/126)", DeviceFamily.Mpc1, 14, 126, 10, 1, 5, 1),
            new DeviceIdentity("MPC1 / APC-2000 (14/124)", DeviceFamily.Mpc1, 14, 124, 10, 1, 5, 1),
            new DeviceIdentity("MPC1 (188/127)", DeviceFamily.Mpc1, 188, 127, 10, 1, 5, 1),
        };

        public static DeviceIdentity Find(string key) => All.FirstOrDefault(i => i.Key == key);
    }
}
