/*
 * Classifies Mpc5 devices by comparing the CPU software and hardware revisions stored on an Mpc5
 * Device against fixed thresholds. The diagnostics classes use these tests to choose flag layouts
 * and status word offsets. SIL means software 2.x on hardware 2.0 or higher. Rev3 means software
 * 3.0 or higher on hardware exactly 3.0. Other tests check single versions or ranges. These tests
 * use Revision's operators or Equals on CpuSoftwareRevision, so a null revision throws in each of
 * them except IsMpc5.
 */
namespace Hart.MpcSpecific.Mpc5
{
    public static class DeviceExtensions
    {
        private static readonly Revision Revision21 = new Revision(2,1);
        private static readonly Revision Revision22 = new Revision(2,2);
        private static readonly Revision Revision19 = new Revision(1, 9);
        private static readonly Revision Revision15 = new Revision(1, 5);
        private static readonly Revision Revision20 = new Revision(2, 0);
        private static readonly Revision Revision30 = new Revision(3, 0);
        private static readonly Revision Revision37 = new Revision(3, 7);
        private static readonly Revision Revision38 = new Revision(3, 8);

        /// <summary>
        /// Takes the universal device and tests only its device type code.
        /// </summary>
        public static bool IsMpc5(this Hart.Universal.Device device)
        {
            return device.DeviceType == 123;
        }

        public static bool IsMpc5Sil(this Device device)
        {
            // Software 2.0 up to but not including 3.0; the hardware revision must also be
            // 2.0 or higher.
            return device.CpuSoftwareRevision >= Revision20 && device.CpuSoftwareRevision < Revision30 && device.CpuHardwareRevision >= Revision20;
        }
        public static bool IsMpc5Rev3(this Device device)
        {
            // Hardware must equal 3.0 exactly, so software 3.7 on hardware 3.1 is not Rev3.
            return device.CpuSoftwareRevision >= Revision30 && device.CpuHardwareRevision == Revision30;
        }

        

        public static bool IsMpc5Rev19(this Device device)
        {
            // An exact match: 1.9 passes, but 1.10 and 2.0 do not.
            return device.CpuSoftwareRevision.Equals(new Revision(1, 9));
        }


        public static bool IsMpc5DeviceWithNewLcd(this Device device)
        {
            var min = new Revision(1, 5);
            var max = new Revision(2, 0);
            // A half-open range with no hardware check: 1.5 up to 1.255 passes, and 2.0 does not.
            return device.CpuSoftwareRevision.CompareTo(min) >= 0 && device.CpuSoftwareRevision.CompareTo(max) < 0;
        }

        public static bool IsMpc5Rev37OrNewer(this Device device)
        {
            // Matches software 3.7 or higher.
            return device.CpuSoftwareRevision >= Revision37;
        }

        public static bool IsMpc5Sil22OrNewer(this Device device)
        {
            // Software 2.2 up to, but not including, 3.0 passes whatever the device type.
            // Otherwise, either of two device type codes passes whatever the revision.
            if(device.CpuSoftwareRevision >= Revision22 && device.CpuSoftwareRevision < Revision30)
                return true;
            return device.DeviceType == 0x77 || device.DeviceType == 0x76;
        }

        public static bool IsMpc5Sil21OrNewer(this Device device)
        {
            // && binds tighter than ||, so this means (2.1 ≤ software < 3.0) or
            // IsMpc5Sil22OrNewer. The second part adds only the two device type codes, since its
            // revision range lies inside the first.
            return device.CpuSoftwareRevision >= Revision21 && device.CpuSoftwareRevision < Revision30 || device.IsMpc5Sil22OrNewer();
        }

        public static bool IsMpc5Sil20(this Device device)
        {
            // Equality rather than a range: 2.1 is not Sil20.
            return device.CpuSoftwareRevision.Equals(Revision20);
        }

        public static bool IsMpc5Sil21(this Device device)
        {
            return device.CpuSoftwareRevision.Equals(Revision21);
        }

    }
}
