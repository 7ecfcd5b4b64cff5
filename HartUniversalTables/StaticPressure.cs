/*
 * Lists static pressure values as one-byte codes 1 to 10, from 35 kPa to 42 MPa, each with display
 * text in a Description attribute, plus 250 to 253 for Not used, Reserved, Unknown and Special.
 */
using System.ComponentModel;

namespace Hart.Universal.Tables
{
    public enum StaticPressure : byte
    {
        [Description("35 kPa")]
        _35kPa = 1,
        [Description("100 kPa")]
        _100kPa = 2,
        [Description("1 MPa")]
        _1MPa = 3,
        [Description("4 MPa")]
        _4MPa = 4,
        [Description("10 MPa")]
        _10MPa = 5,
        [Description("16 MPa")]
        _16MPa = 6,
        [Description("25 MPa")]
        _25MPa = 7,
        [Description("32 MPa")]
        _32MPa = 8,
        [Description("40 MPa")]
        _40MPa = 9,
        [Description("42 MPa")]
        _42MPa = 10,
        [Description("Not used")]
        Not_used = 250,
        [Description("Reserved")]
        Reserved = 251,
        [Description("Unknown")]
        Unknown = 252,
        [Description("Special")]
        Special = 253
    }
}
