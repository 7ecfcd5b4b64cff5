/*
 * Turns a raw double and a HART unit code into the matching absolute value class, so callers can
 * use the absolute operators, which compare by BaseValue and convert through GetInUnit. Each case
 * is an explicit cast from double that keeps the number unchanged, and the class chosen fixes the
 * unit. Codes with no matching case keep their code in an UnknownUnit. As an extension method, it
 * reads as reading.CreateValueWithUnit(code).
 */
using HartUniversalCommandsLib;

namespace ValueWithUnitLib.Absolute
{
    /// <summary>
    /// Builds the typed class for a unit code without converting the number.
    /// </summary>
    public static class Factory
    {
        /// <summary>
        /// The number is stored as given in the named unit. For example, 2.5 with unit_7_Barg gives
        /// a Bar holding 2.5.
        /// </summary>
        public static AbsoluteValueWithUnit CreateValueWithUnit(this double value, UnitsCodes unit)
        {
            // Mapping a code to the wrong class here would silently change the quantity. For
            // example, 100 with mbar cast to Bar would later order as 100 bar, because the
            // comparison operators go through BaseValue.
            switch (unit)
            {
                case UnitsCodes.PA:
                    return (Pascal)value;
                case UnitsCodes.mbar:
                    return (MilliBar)value;
                case UnitsCodes.bar:
                    return (Bar)value;
                case UnitsCodes.kPA:
                    return (KiloPascal)value;
                case UnitsCodes.MPa:
                    return (MegaPascal)value;
                case UnitsCodes.InH2O:
                    return (InH2O)value;
                case UnitsCodes.in_H2O_60_degrees_F:
                    return (InH2O_60_degrees_F)value;
                case UnitsCodes.in_H2O_4_degrees_C:
                    return (InH2O_4_degrees_C)value;
                case UnitsCodes.InHg:
                    return (InHG)value;
                case UnitsCodes.FtH2O:
                    return (FtH2O)value;
                case UnitsCodes.mmH2O:
                    return (MmH2O)value;
                case UnitsCodes.mm_H2O_4_degrees_C:
                    return (MmH2O_4_degrees_C)value;
                case UnitsCodes.m_H2O_4_degrees_C:
                    return (mH2O_4_degrees_C)value;
                case UnitsCodes.mmHg:
                    return (MmHg)value;
                case UnitsCodes.psi:
                    return (Psi)value;
                case UnitsCodes.g_SqCm:
                    return (G_SqCm)value;
                case UnitsCodes.kg_SqCm:
                    return (Kg_SqCm)value;
                case UnitsCodes.torr:
                    return (Torr)value;
                case UnitsCodes.Fahrenheit:
                    return (Fahrenheit)value;
                case UnitsCodes.Kelvin:
                    return (Kelvin)value;
                case UnitsCodes.Rankine:
                    return (Rankine)value;
                // ATM sits among the temperature cases, but it is a pressure unit: UnitConverter
                // converts it through Pascal.
                case UnitsCodes.ATM:
                    return (ATM)value;
                case UnitsCodes.Ohm:
                    return (Ohm)value;
                case UnitsCodes.kOhm:
                    return (KiloOhm)value;
                case UnitsCodes.Volt:
                    return (Volt)value;
                case UnitsCodes.mV:
                    return (MilliVolt)value;
                case UnitsCodes.Celsius:
                    return (Celsius)value;
                // Like UnitConverter, this maps unit_none to Celsius.
                case UnitsCodes.None:
                    return (Celsius)value;
                // Codes without a class are kept as UnknownUnit, so no code is rejected.
                default:
                    // Percent has no case here, so it reaches this branch and becomes an
                    // UnknownUnit with the Percent code and the number unchanged, matching what
                    // the relative factory returns for Percent.
                    return new UnknownUnit(value, unit);
            }
        }
    }
}
