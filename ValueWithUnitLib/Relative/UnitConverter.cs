/*
 * Converts a relative value into the class for a requested unit code by way of the source's
 * BaseValue. The switch looks only at the target code. The base number is first wrapped as the
 * target family's base class, Pascal, Celsius, Ohm or MilliVolt, with an explicit cast. An
 * implicit operator then scales it into the target class. Because the source's base number is read
 * in whatever base unit the target case names, source and target must belong to one family.
 */
namespace ValueWithUnitLib.Relative
{
    public static class UnitConverter
    {
        internal static RelativeValueWithUnit ConvertToUnit(RelativeValueWithUnit value, HartUniversalCommandsLib.UnitsCodes unit)
        {
            // определить семейство единиц измерения: давление, температура, сила и скоростьтока и перевести в базовую единицу измерения
            switch (unit)
            {
                // давление
                case HartUniversalCommandsLib.UnitsCodes.PA:
                    // A pascal target needs only the explicit double-to-Pascal cast, since
                    // BaseValue is already the pascal number.
                    return (Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.mbar:
                    // For a Bar holding 1, BaseValue is 100000 and the cast wraps it as a Pascal.
                    // The implicit Pascal-to-MilliBar cast then multiplies by 0.01, giving 1000
                    // mbar.
                    return (MilliBar)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.bar:
                    return (Bar)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.kPA:
                    return (KiloPascal)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.MPa:
                    return (MegaPascal)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.InH2O:
                    return (InH2O)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.in_H2O_60_degrees_F:
                    return (InH2O_60_degrees_F)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.in_H2O_4_degrees_C:
                    return (InH2O_4_degrees_C)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.InHg: //32 F
                    return (InHG)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.FtH2O: //4 C or 39.2 F
                    return (FtH2O)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.mmH2O:
                    return (MmH2O)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.mm_H2O_4_degrees_C:
                    return (MmH2O_4_degrees_C)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.m_H2O_4_degrees_C:
                    return (mH2O_4_degrees_C)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.mmHg: // 0 C
                    return (MmHg)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.psi:
                    return (Psi)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.g_SqCm:
                    return (G_SqCm)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.kg_SqCm:
                    return (Kg_SqCm)(Pascal)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.torr: 
                    return (Torr)(Pascal)value.BaseValue;

                // температура
                case HartUniversalCommandsLib.UnitsCodes.Fahrenheit:
                    // Temperature targets start from Celsius. A Kelvin holding 300 has a BaseValue
                    // of 300, and the cast to Fahrenheit multiplies it by 1.8, giving 540.
                    return (Fahrenheit)(Celsius)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.Kelvin:
                    return (Kelvin)(Celsius)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.Rankine:
                    return (Rankine)(Celsius)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.ATM:
                    // ATM is routed through Pascal, like the pressure cases above.
                    return (ATM)(Pascal)value.BaseValue;

                // сила
                case HartUniversalCommandsLib.UnitsCodes.Ohm:
                    // Ohm and MilliVolt targets wrap the base number directly; the Volt target
                    // passes through MilliVolt first.
                    return (Ohm)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.Volt:
                    return (Volt)(MilliVolt)value.BaseValue;
                case HartUniversalCommandsLib.UnitsCodes.mV:
                    return (MilliVolt)value.BaseValue;

                case HartUniversalCommandsLib.UnitsCodes.kOhm:
                    // A base number of 2500 ohms becomes a KiloOhm of 2.5 through the division by
                    // 1000.
                    return (KiloOhm)(Ohm)value.BaseValue;

                // полученную единицу измерения приводим к указанной едининие измерения
                case HartUniversalCommandsLib.UnitsCodes.Celsius:
                    // Celsius is the temperature base, so the base number is wrapped without
                    // scaling.
                    return (Celsius)value.BaseValue;
                // Percent keeps the base value and carries the percent unit code.
                case HartUniversalCommandsLib.UnitsCodes.Percent:
                    return new UnknownUnit(value.BaseValue, unit);
                default:
                    // An unhandled code keeps the source's base number, not its own number, under
                    // the requested code. A MilliBar of 3 asked for such a code gives 300.
                    return new UnknownUnit(value.BaseValue, unit);
            }
        }
    }
}
