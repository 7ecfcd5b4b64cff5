/*
 * Reads one byte of the transmitter-specific status as block memory diagnostic flags. The factory
 * used picks the byte: 6 for AI, 7 for PB, 8 for SB and 9 for TB. The device's revisions pick the
 * flag enum.
 */
namespace Hart.MpcSpecific.Mpc5
{
    public class BlockMemoryDiagnostics : StatusFlags
    {
        private readonly Device _device;
        private readonly int _index;

        protected BlockMemoryDiagnostics(Device device, int index, byte[] transmitterSpecificStatus = null)
        {
            _device = device;
            _index = index;
            // A null buffer becomes 24 zero bytes, so the value reads 0 and IsError is false until
            // a real buffer is assigned.
            TransmitterSpecificStatus = transmitterSpecificStatus ?? new byte[24];
        }

        public static BlockMemoryDiagnostics CreateAI(Device device, byte[] transmitterSpecificStatus)
        {
            return new BlockMemoryDiagnostics(device, 6, transmitterSpecificStatus);
        }

        public static BlockMemoryDiagnostics CreatePB(Device device, byte[] transmitterSpecificStatus)
        {
            return new BlockMemoryDiagnostics(device, 7, transmitterSpecificStatus);
        }

        /// <summary>
        /// Can be replaced after construction. GetValue reads whatever array is set when it is
        /// called, so an array shorter than _index + 1 throws.
        /// </summary>
        public byte[] TransmitterSpecificStatus { get; set; }

        public static BlockMemoryDiagnostics CreateSB(Device device, byte[] transmitterSpecificStatus)
        {
            return new BlockMemoryDiagnostics(device, 8, transmitterSpecificStatus);
        }

        public static BlockMemoryDiagnostics CreateTB(Device device, byte[] transmitterSpecificStatus)
        {
            return new BlockMemoryDiagnostics(device, 9, transmitterSpecificStatus);
        }

        protected override System.Type GetValueType()
        {
            // SIL (software 2.x on hardware 2.0 or higher) is tested before Rev3, which needs
            // hardware exactly 3.0.
            if(_device.IsMpc5Sil())
                return typeof(BlockMemoryDiagnosticsFlagsSil);
            if(_device.IsMpc5Rev3())
                return typeof(BlockMemoryDiagnosticsFlagsRev3);
            return typeof(BlockMemoryDiagnosticsFlags);
        }

        protected override uint GetValue()
        {
            return TransmitterSpecificStatus[_index];
        }
    }


}
