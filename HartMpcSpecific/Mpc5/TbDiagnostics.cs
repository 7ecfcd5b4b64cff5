/*
 * Supplies the StatusFlags overrides for TB diagnostics: the device's firmware checks pick which
 * flag enum applies, and one byte of the transmitter-specific status buffer gives the raw value.
 * Both overrides read the device and the buffer given at creation.
 */
using TbDiagnosticsFlags = Mpc5StatusExtensionLib.TBDiagnosticsFlags;
using TbDiagnosticsFlags37 = Mpc5StatusExtensionLib.TBDiagnosticsFlags37;
using TbDiagnosticsFlagsSil21 = Mpc5StatusExtensionLib.TBDiagnosticsFlagsSil21;
using TbDiagnosticsFlagsSil22 = Mpc5StatusExtensionLib.TBDiagnosticsFlagsSil22;

namespace Hart.MpcSpecific.Mpc5
{
    /// <summary>
    /// Diagnostic flags for the TB block, read from the transmitter-specific status bytes.
    /// </summary>
    public class TbDiagnostics : StatusFlags
    {
        private readonly byte[] _transmitterSpecificStatus;
        private readonly Device _device;

        /// <summary>
        /// Stores the buffer reference itself, so later changes by the caller show in each read.
        /// </summary>
        private TbDiagnostics(Device device, byte[] transmitterSpecificStatus)
        {
            _device = device;
            _transmitterSpecificStatus = transmitterSpecificStatus;
        }

        public static TbDiagnostics Create(Device device, byte[] transmitterSpecificStatus)
        {
            return new TbDiagnostics(device, transmitterSpecificStatus);
        }

        /// <summary>
        /// Builds a local Device so the revision checks use the supplied CPU software revision.
        /// </summary>
        public static TbDiagnostics Create(Hart.Universal.Device device, Revision cpuSoftRevision, byte[] transmitterSpecificStatus)
        {
            return new TbDiagnostics(new Device(device) { CpuSoftwareRevision = cpuSoftRevision }, transmitterSpecificStatus);
        }
        /// <summary>
        /// The first matching check wins, so the order, newest first, decides which set applies.
        /// </summary>
        protected override System.Type GetValueType()
        {
            if(_device.IsMpc5Sil22OrNewer())
                return typeof(TbDiagnosticsFlagsSil22);
            if(_device.IsMpc5Sil21())
                return typeof(TbDiagnosticsFlagsSil21);
            if(_device.IsMpc5Rev37OrNewer())
                return typeof(TbDiagnosticsFlags37);
            return typeof(TbDiagnosticsFlags);
        }

        /// <summary>
        /// Returns a single byte, so the value stays within 0–255; the newer path needs a buffer of
        /// at least 17 bytes, otherwise indexing throws.
        /// </summary>
        protected override uint GetValue()
        {
            // Newer firmware moves this byte from offset 14 to offset 16.
            if(_device.IsMpc5Rev37OrNewer() && _device.UniversalCommandRevision >= 7)
                return _transmitterSpecificStatus[16];
            return _transmitterSpecificStatus[14];
        }
    }
}
