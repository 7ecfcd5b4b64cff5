/*
 * Holds a single manufacturer identification code, 0xbc (188), under an int base type.
 */
namespace Hart.Universal.Tables
{
    public enum ManufacturerIdentificationCodes
    {
        Brasatra = 0xbc
    }
}
