/*
 * Turns a plain number and a unit code into the matching relative value class. The number is
 * stored as given, with no conversion. Only the chosen class depends on the code, and the class
 * decides how BaseValue and conversions behave. A code not handled here still produces a value, an
 * UnknownUnit carrying the number and the code, so the method never returns null.
 */
using HartUniversalCommandsLib;

namespace ValueWithUnitLib.Relative
{
    public static class Factory
    {
        public static RelativeValueWithUnit CreateValueWithUnit(double value, UnitsCodes unit)
        {
            // определить семейство единиц измерения: давление, температура, сила и скоростьтока и перевести в базовую единицу измерения
            switch (unit)
            {
                // давление
                case UnitsCodes.PA:
                    // A pressure number is not scaled here. For example, mbar 250 stays 250 in the
                    // MilliBar, which then reports a BaseValue of 25000 pascals through its
                    // conversion to Pascal.
                    return new Pascal(value);
                case UnitsCodes.mbar:
                    return new MilliBar(value);
                case UnitsCodes.bar:
                    return new Bar(value);
                case UnitsCodes.kPA:
                    return new KiloPascal(value);
                case UnitsCodes.MPa:
                    return new MegaPascal(value);
                case UnitsCodes.InH2O:
                    return new InH2O(value);
                case UnitsCodes.in_H2O_60_degrees_F:
                    return new InH2O_60_degrees_F(value);
                case UnitsCodes.in_H2O_4_degrees_C:
                    return new InH2O_4_degrees_C(value);
                case UnitsCodes.InHg: //32 F
                    return new InHG(value);
                case UnitsCodes.FtH2O: //4 C or 39.2 F
                    return new FtH2O(value);
                case UnitsCodes.mmH2O:
                    return new MmH2O(value);
                case UnitsCodes.mm_H2O_4_degrees_C:
                    return new MmH2O_4_degrees_C(value);
                case UnitsCodes.m_H2O_4_degrees_C:
                    return new mH2O_4_degrees_C(value);
                case UnitsCodes.mmHg: // 0 C
                    return new MmHg(value);
                case UnitsCodes.psi:
                    return new Psi(value);
                case UnitsCodes.g_SqCm:
                    return new G_SqCm(value);
                case UnitsCodes.kg_SqCm:
                    return new Kg_SqCm(value);
                case UnitsCodes.torr:
                    return new Torr(value);

                // температура
                case UnitsCodes.Fahrenheit:
                    // Fahrenheit and Kelvin values keep their numbers here and report BaseValue in
                    // degrees Celsius through their casts to Celsius.
                    return new Fahrenheit(value);
                case UnitsCodes.Kelvin:
                    return new Kelvin(value);
                case UnitsCodes.Rankine:
                    return new Rankine(value);
                case UnitsCodes.ATM:
                    return new ATM(value);

                // сила
                case UnitsCodes.Ohm:
                    // Ohm reports its own number as BaseValue, and KiloOhm reports ohms through
                    // its cast to Ohm, so a KiloOhm of 2.5 gives 2500.
                    return new Ohm(value);
                case UnitsCodes.kOhm:
                    return new KiloOhm(value);
                case UnitsCodes.Volt:
                    return new Volt(value);
                case UnitsCodes.mV:
                    // MilliVolt reports its own number as BaseValue, which UnitConverter reads as
                    // millivolts.
                    return new MilliVolt(value);

                // полученную единицу измерения приводим к указанной едининие измерения
                case UnitsCodes.Celsius:
                    return new Celsius(value);
                // Percent keeps its number and carries the percent unit code.
                case UnitsCodes.Percent:
                    return new UnknownUnit(value, unit);
                default:
                    // Any other code, including an undefined numeric enum value, becomes an
                    // UnknownUnit that keeps both the number and the code as given.
                    return new UnknownUnit(value, unit);
            }
        }
    }
}
