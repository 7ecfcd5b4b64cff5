/*
 * Exposes bytes 0–1 of the transmitter-specific status as a big-endian 16-bit count, with
 * AibDiagnosticsFlagsNull as its flag type.
 */
namespace Hart.MpcSpecific.Mpc5
{
    public class ConfigurationChangesCounter : StatusFlags
    {
        public ConfigurationChangesCounter(byte[] transmitterSpecificStatus = null)
        {
            // A null buffer becomes 24 zero bytes, which gives a count of 0.
            TransmitterSpecificStatus = transmitterSpecificStatus ?? new byte[24];
        }

        public byte[] TransmitterSpecificStatus { get; set; }

        protected override System.Type GetValueType()
        {
            return typeof(AibDiagnosticsFlagsNull);
        }

        protected override uint GetValue()
        {
            return GetUInt16(TransmitterSpecificStatus, 0);
        }
    }
}
