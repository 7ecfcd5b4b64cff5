namespace HartUniversalCommandsLib.ManufacturesInformation
{
    /// <summary>
    /// Manufacturer identification codes (HART common table 8) of the maker's own device lines.
    /// </summary>
    public enum ManufacturersIdentification : byte
    {
        Garnonor = 14,
    }
}
