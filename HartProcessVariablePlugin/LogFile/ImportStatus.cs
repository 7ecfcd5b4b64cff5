/*
 * Outcomes of an import: success, error or invalid units.
 */
namespace HartProcessVariablePlugin.LogFile
{
    internal enum ImportStatus
    {
        Success,
        Error,
        InvalidUnits
    }
}
