/*
 * Gives single-bit extended field device status codes 1 to 32 that can be OR-ed together, as
 * MaintenanceRequired | Failure = 9, with Undefined = 0 for no bit set.
 */
namespace Hart.Universal.Tables
{
    public enum ExtendedFieldDeviceStatusCodes
    {
        Undefined = 0,
        MaintenanceRequired = 1 << 0,
        DeviceVariableAlert = 1 << 1,
        CriticalPowerFailure = 1 << 2,
        Failure = 1 << 3,
        OutOfSpecification = 1 << 4,
        FunctionCheck = 1 << 5
    }
}
