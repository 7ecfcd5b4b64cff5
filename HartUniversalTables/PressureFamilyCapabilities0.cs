/*
 * Splits one capability byte into eight flags with every bit named, so any byte value converts to
 * a combination and 0xFF sets all of them; the top three bits are the members whose names begin
 * with Write.
 */
using System;

namespace Hart.Universal.Tables
{
    [Flags]
    public enum PressureFamilyCapabilities0 : byte
    {
        MaximumPressureObservations = 0x01,
        MaximumTemperatureObservations = 0x02,
        MaximumStaticPressureObservations = 0x04,
        OptionalGasketMaterials = 0x08,
        RemoteSealInformation = 0x10,
        WriteProcessConnection = 0x20,
        WriteOptionalGasketMaterials = 0x40,
        WriteRemoteSealInformation = 0x80
    }
}
