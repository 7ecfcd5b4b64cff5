/*
 * Defines byte-backed enumerations for measurement units, voltage input ranges, resistance and
 * voltage sensor linearization types, and transfer functions. Each member carries a
 * DescriptionAttribute with its display text. Every member has an explicit numeric value, and the
 * byte base type lets each one be cast directly to and from a single byte. The enums hold no state
 * or behavior.
 */
using System;
using System.ComponentModel;

namespace ZaltaTor.Models
{
    /// <summary>
    /// Member values are explicit and not contiguous (32 to 37, then 58 and 163). Casting an
    /// arbitrary byte such as 40 therefore gives a value with no name and no Description, and
    /// Enum.IsDefined can tell such values apart.
    /// </summary>
    public enum UnitCodesEnum : byte
    {
        [Description("°C")]
        Celsius = 32,
        [Description("°F")]
        Fahrenheit = 33,
        [Description("°Rk")]
        Rankine = 34,
        [Description("K")]
        Kelvin = 35,
        [Description("mV")]
        mV = 36,
        [Description("Ω")]
        Ohm = 37,
        [Description("V")]
        Volt = 58,
        [Description("kΩ")]
        kOhm = 163,

    }

    /// <summary>
    /// Only 0 and 1 are named. The Description holds the range label, and member names start with
    /// an underscore because C# identifiers cannot begin with a digit.
    /// </summary>
    public enum VoltageInputRanges : byte
    {
        [Description("0 - 100 mV")]
        _100_mV = 0,
        [Description("0 - 1 V")]
        _1_V = 1,
    }

    /// <summary>
    /// Members are grouped by sensor element rather than by value, so declaration order differs
    /// from numeric order. For example, PT10_391 is 145 but is declared before PT50_3850 at 101.
    /// Enum.GetValues returns members sorted by value, not in this declared order.
    /// </summary>
    public enum ResistanceSensorTypes : byte
    {
        [Description("Brak Linearyzacji")]
        None = 0,
        [Description("Tablica Użytkownika")]
        UserTable = 1,
        [Description("Pt10 α=0.003850 (IEC 751)")]
        PT10_3850 = 100,
        [Description("Pt10 α=0.003916 (JIS C1604-81)")]
        PT10_3916 = 106,
        [Description("Pt10 W100=1.3910 (GOST 6651-94)")]
        PT10_391 = 145,
        [Description("Pt50 α=0.003850 (IEC 751)")]
        PT50_3850 = 101,
        [Description("Pt50 α=0.003916 (JIS C1604-81)")]
        PT50_3916 = 107,
        [Description("Pt50 W100=1.3910 (GOST 6651-94)")]
        PT50_391 = 146,
        [Description("Pt100 α=0.003850 (IEC 751)")]
        PT100_3850 = 102,
        [Description("Pt100 α=0.003916 (JIS C1604-81)")]
        PT100_3916 = 108,
        [Description("Pt100 W100=1.3910 (GOST 6651-94)")]
        PT100_391 = 147,
        [Description("Pt200 α=0.003850 (IEC 751)")]
        PT200_3850 = 103,
        [Description("Pt500 α=0.003850 (IEC 751)")]
        PT500_3850 = 104,
        [Description("Pt500 W100=1.3910 (GOST 6651-94)")]
        PT500_391 = 148,
        [Description("Pt1000 α=0.003850 (IEC 751)")]
        PT1000_3850 = 105,
        [Description("Pt98 α=0.003923 (SAMA RC-4 – 1966)")]
        PT98_3923 = 240,
        [Description("Ni100 W100=1.617 (GOST 6651-94)")]
        Ni100_617G = 155,
        [Description("Ni100 W100=1.617 (PN-83/M-53952)")]
        Ni100 = 241,
        [Description("Cu50 W100=1.426 (GOST 6651-94)")]
        Cu50_426G = 150,
        [Description("Cu50 W100=1.428 (GOST 6651-94)")]
        Cu50_428 = 153,
        [Description("Cu100 W100=1.426 (GOST 6651-94)")]
        Cu100_426G = 151,
        [Description("Cu100 W100=1.428 (GOST 6651-94)")]
        Cu100_428 = 154,
        [Description("Cu100 W100=1.426 (PN-83/M-53952)")]
        Cu100 = 242,
    }

    /// <summary>
    /// None and UserTable use the same values, 0 and 1, as the matching members of
    /// ResistanceSensorTypes. The thermocouple codes lie between 128 and 165.
    /// </summary>
    public enum VoltageSensorTypes : byte
    {
        [Description("Brak Linearyzacji")]
        None = 0,
        [Description("Tablica Użytkownika")]
        UserTable = 1,
        [Description("TC Type B (IEC 584)")]
        TC_B = 128,
        [Description("TC Type E (IEC 584")]
        TC_E = 131,
        [Description("TC Type J (IEC 584)")]
        TC_J = 133,
        [Description("TC Type K (IEC 584)")]
        TC_K = 134,
        [Description("TC Type N (IEC 584)")]
        TC_N = 135,
        [Description("TC Type R (IEC 584)")]
        TC_R = 136,
        [Description("TC Type S (IEC 584)")]
        TC_S = 137,
        [Description("TC Type T (IEC 584)")]
        TC_T = 138,
        [Description("TC Type L (GOST P 8.585-2001)")]
        TC_Lgost = 165,

    }

    /// <summary>
    /// Values run from 0 to 5 in declaration order, so each member's value equals its position and
    /// none is skipped.
    /// </summary>
    public enum TransferFunctionCodesEnum : byte
    {
        [Description("Linear")]
        Linear = 0,

        [Description("Square root")]
        Square_root = 1,

        [Description("Square root (x^3)")]
        Square_root_to_the_third_power_sup = 2,

        [Description("Square root (x^5)")]
        Square_root_to_the_fifth_power_sup = 3,
        
        [Description("Special")]
        Special_curve = 4,
               
        [Description("Square")]
        Square = 5,
    }

}
