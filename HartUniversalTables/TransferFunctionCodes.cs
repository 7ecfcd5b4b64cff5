/*
 * Lists transfer functions as one-byte codes 0 to 5, 249 for ManufacturerSpecific and 250 to 253,
 * where 251 is None rather than Reserved.
 */
using System.ComponentModel;

namespace Hart.Universal.Tables
{
    public enum TransferFunctionCodes : byte
    {
        [Description("Linear")]
        Linear = 0,
        [Description("Square root")]
        SquareRoot = 1,
        [Description("Square root (x^3)")]
        SquareRootToTheThirdPowerSup = 2,
        [Description("Square root (x^5)")]
        SquareRootToTheFifthPowerSup = 3,
        /// <summary>
        /// Code 4 and code 253 both have the display text Special, so that text maps back to two
        /// codes.
        /// </summary>
        [Description("Special")]
        SpecialCurve = 4,
        [Description("Square")]
        Square = 5,
        [Description("Manufacturer Specific")]
        ManufacturerSpecific = 249,
        [Description("Not used")]
        NotUsed = 250,
        [Description("None")]
        None = 251,
        [Description("Unknown")]
        Unknown = 252,
        [Description("Special")]
        Special = 253
    }
}
