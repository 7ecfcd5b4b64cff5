/*
 * Exposes the PB diagnostic status from the transmitter-specific buffer as flags. The device's
 * revisions choose the byte offset, the width and the flag enum. As with AibDiagnostics, a
 * universal device plus a CPU software revision can be wrapped in a new Device that has hardware
 * revision 0.0.
 */
using System;

namespace Hart.MpcSpecific.Mpc5
{
    public class PbDiagnostics : StatusFlags
    {
        private readonly Device _device;
        private readonly byte[] _transmitterSpecificStatus;

        private PbDiagnostics(Device device, byte[] transmitterSpecificStatus)
        {
            _device = device;
            _transmitterSpecificStatus = transmitterSpecificStatus;
        }

        public static PbDiagnostics Create(Device device, byte[] transmitterSpecificStatus)
        {
            return new PbDiagnostics(device, transmitterSpecificStatus);
        }

        public static PbDiagnostics Create(Hart.Universal.Device device, Revision cpuSoftRevision, byte[] transmitterSpecificStatus)
        {
            return new PbDiagnostics(new Device(device) { CpuSoftwareRevision = cpuSoftRevision }, transmitterSpecificStatus);
        }

        protected override Type GetValueType()
        {
            // Order matters. SIL 2.1 or newer is tested before plain SIL, or every SIL device
            // would get the older layout. IsMpc5Sil also adds the hardware 2.0 check, which
            // IsMpc5Sil21OrNewer lacks.
            if(_device.IsMpc5Sil() && _device.IsMpc5Sil21OrNewer())
                return typeof(PbDiagnosticsFlagsSil21);
            if(_device.IsMpc5Sil())
                return typeof(PbDiagnosticsFlagsSil);
            if(_device.IsMpc5Rev3())
                return typeof(PbDiagnosticsFlagsRev3);
            return typeof(PbDiagnosticsFlags);
        }

        protected override uint GetValue()
        {
            // With software 3.7 or newer and universal revision 7 or newer, the value moves from
            // single byte 11 to a big-endian word at bytes 12–13.
            if(_device.IsMpc5Rev37OrNewer() && _device.UniversalCommandRevision >= 7)
                return GetUInt16(_transmitterSpecificStatus, 12);
            return _transmitterSpecificStatus[11];
        }
    }
}
