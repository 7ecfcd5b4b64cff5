/*
 * Exposes the SB diagnostic word from the transmitter-specific status as flags. It is always a
 * big-endian 16-bit value; only its offset and flag enum vary with the device's revisions. The
 * Create overloads work as in the other diagnostics classes.
 */
using System;

namespace Hart.MpcSpecific.Mpc5
{
    public class SbDiagnostics : StatusFlags
    {
        private readonly Device _device;
        private readonly byte[] _transmitterSpecificStatus;

        private SbDiagnostics(Device device, byte[] transmitterSpecificStatus)
        {
            _device = device;
            _transmitterSpecificStatus = transmitterSpecificStatus;
        }

        public static SbDiagnostics Create(Device device, byte[] transmitterSpecificStatus)
        {
            return new SbDiagnostics(device, transmitterSpecificStatus);
        }

        public static SbDiagnostics Create(Hart.Universal.Device device, Revision cpuSoftwareRevision, byte[] transmitterSpecificStatus)
        {
            return new SbDiagnostics(new Device(device) { CpuSoftwareRevision = cpuSoftwareRevision }, transmitterSpecificStatus);
        }

        protected override Type GetValueType()
        {
            // The order is SIL 2.1 or newer, then exactly 2.0 (with no hardware check), then 3.7
            // or newer with universal revision 7 or newer, then Rev3. So software 3.7 on hardware
            // 3.0 with universal revision 6 gets the Rev3 layout.
            if(_device.IsMpc5Sil21OrNewer())
                return typeof(SbDiagnosticsFlagsSil21);
            if(_device.IsMpc5Sil20())
                return typeof(SbDiagnosticsFlagsSil);
            if(_device.IsMpc5Rev37OrNewer() && _device.UniversalCommandRevision >= 7)
                return typeof(SbDiagnosticsFlagsRev37);
            if(_device.IsMpc5Rev3())
                return typeof(SbDiagnosticsFlagsRev3);
            return typeof(SbDiagnosticsFlags);
        }

        protected override uint GetValue()
        {
            // The same condition that picks the Rev37 layout moves the word from bytes 12–13 to
            // bytes 14–15, which keeps layout and offset in step.
            if(_device.IsMpc5Rev37OrNewer() && _device.UniversalCommandRevision >= 7)
                return GetUInt16(_transmitterSpecificStatus, 14);
            return GetUInt16(_transmitterSpecificStatus, 12);
        }
    }
}
