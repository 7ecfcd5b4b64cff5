/*
 * Lists unit codes as one-byte values with display symbols in Description attributes. Members are
 * grouped by kind rather than by value, and several get their value by counting on from the member
 * above.
 */
using System.ComponentModel;

namespace Hart.Universal.Tables
{
    public enum UnitCodes : byte
    {
        /// <summary>
        /// None, at 0, has no Description attribute.
        /// </summary>
        None = 0,
        [Description("°C")]
        Celsius = 0x20,
        [Description("°F")]
        Fahrenheit = 0x21,
        [Description("°R")]
        Rankine = 0x22,
        [Description("K")]
        Kelvin = 0x23,
        /// <summary>
        /// InHg is 2, so FtH2O through ATM become 3 to 14 by their order, and moving or inserting a
        /// line in this run changes those codes.
        /// </summary>
        [Description("in H₂O")]
        InH2O = 0x01,
        [Description("in Hg")]
        InHg = 0x02,
        [Description("Ft H₂O")]
        FtH2O,
        [Description("mm H₂O")]
        mmH2O,
        [Description("mm Hg")]
        mmHg,
        [Description("psi")]
        psi,
        [Description("bar")]
        bar,
        [Description("mbar")]
        mbar,
        [Description("G/cm²")]
        g_SqCm,
        [Description("kG/cm²")]
        kg_SqCm,
        [Description("Pa")]
        Pa,
        [Description("kPa")]
        kPa,
        [Description("torr")]
        torr,
        [Description("atm")]
        ATM,
        [Description("in H₂0 (60°F)")]
        in_H2O_60_degrees_F = 145,
        [Description("m H₂O (4°C)")]
        m_H2O_4_degrees_C = 171,
        /// <summary>
        /// MPa is 237, so the two members after it become 238 and 239.
        /// </summary>
        [Description("MPa")]
        MPa = 237,
        [Description("in H₂O (4°C)")]
        in_H2O_4_degrees_C,
        [Description("mm H₂O (4°C)")]
        mm_H2O_4_degrees_C,
        [Description("mV")]
        mV = 0x24,
        [Description("V")]
        Volt = 0x3A,
        [Description("Ω")]
        Ohm = 0x25,
        [Description("kΩ")]
        kOhm = 0xA3,
        [Description("mA")]
        mA = 0x27
    }
}
