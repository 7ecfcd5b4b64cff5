/*
 * Exposes one word of a transmitter-specific status buffer as diagnostic flags. The device's
 * revisions choose both the word's width and the flag enum. Callers pass either an Mpc5 Device, or
 * a universal device plus a CPU software revision, which is wrapped in a new Device. The
 * StatusFlags base calls GetValue and GetValueType again on each use, so results follow the
 * buffer's current bytes.
 */
namespace Hart.MpcSpecific.Mpc5
{
    public class AibDiagnostics : StatusFlags
    {
        private readonly Device _device;
        private readonly byte[] _transmitterSpecificStatus;

        private AibDiagnostics(Device device, byte[] transmitterSpecificStatus)
        {
            _device = device;
            _transmitterSpecificStatus = transmitterSpecificStatus;
        }

        public static AibDiagnostics Create(Device device, byte[] transmitterSpecificStatus)
        {
            return new AibDiagnostics(device, transmitterSpecificStatus);
        }

        /// <summary>
        /// Only the CPU software revision is set; hardware stays 0.0, so IsMpc5Rev3 is always false
        /// for devices built here.
        /// </summary>
        public static AibDiagnostics Create(Hart.Universal.Device device, Revision cpuSoftRevision, byte[] transmitterSpecificStatus)
        {
            return new AibDiagnostics(new Device(device) { CpuSoftwareRevision = cpuSoftRevision }, transmitterSpecificStatus);
        }

        protected override uint GetValue()
        {
            // With software 3.7 or newer and universal command revision 7 or newer, bytes 10–11
            // are read as a big-endian word. Otherwise only byte 10 is used.
            if(_device.IsMpc5Rev37OrNewer() && _device.UniversalCommandRevision >= 7)
                return GetUInt16(_transmitterSpecificStatus, 10);
            return _transmitterSpecificStatus[10];
        }
        
        protected override System.Type GetValueType()
        {
            if(_device.IsMpc5Rev3() || _device.IsMpc5Sil21OrNewer())
                return typeof(AibDiagnosticsFlags);
            return typeof(AibDiagnosticsFlagsNull);
        }

    }
}
