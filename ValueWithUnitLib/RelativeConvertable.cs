/*
 * Defines relative (difference) versions of several units, plus a converter for absolute values.
 * The relative classes convert against the absolute base types Pascal, Celsius and MilliVolt, so
 * their BaseValue uses the same base units as the absolute classes. UnitConverter reads a value's
 * BaseValue and casts that number to the family base type. The target class's implicit conversion
 * from that base then produces the requested unit.
 */
using HartUniversalCommandsLib;
using ValueWithUnitLib.Absolute;

namespace ValueWithUnitLib
{
    namespace Relative
    {
        /// <summary>
        /// Relative psi uses the same 6894.75729 factor as absolute psi, since a ratio conversion
        /// has no offset to drop.
        /// </summary>
        public class Psi : RelativeValueWithUnit
        {
            public Psi(double value)
                : base(value,UnitsCodes.psi)
            {                
            }
            public static explicit operator Psi(double value)
            {
                return new Psi(value);
            }
            /// <summary>
            /// This Pascal is the absolute class brought in by the using directive; no relative
            /// Pascal is declared, so a relative value converts through an absolute one.
            /// </summary>
            public static implicit operator Psi(Pascal value)
            {
                return new Psi((double)value / 6894.75729);
            }
            public static implicit operator Pascal(Psi value)
            {
                return new Pascal((double)value * 6894.75729);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }

        }

        /// <summary>
        /// Uses the same 133.322368 factor as absolute Torr, with BaseValue in absolute pascals.
        /// </summary>
        public class Torr : RelativeValueWithUnit
        {
            public Torr(double value)
                : base(value,UnitsCodes.torr)
            {
            }
            public static explicit operator Torr(double value)
            {
                return new Torr(value);
            }
            public static implicit operator Torr(Pascal value)
            {
                return new Torr((double)value / 133.322368);
            }
            public static implicit operator Pascal(Torr value)
            {
                return new Pascal((double)value*133.322368);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }

        }
        /// <summary>
        /// Drops the 273.15 offset that the absolute Rankine class uses, because a temperature
        /// difference only scales. A difference of 18 °R is 18 * 5 / 9 = 10 °C, and 10 °C maps back
        /// to 18.
        /// </summary>
        public class Rankine : RelativeValueWithUnit
        {
            public Rankine(double value)
                : base(value,UnitsCodes.Rankine)
            {
            }
            public static explicit operator Rankine(double value)
            {
                return new Rankine(value);
            }
            public static implicit operator Rankine(Celsius value)
            {
                return new Rankine((double)value * 9 / 5);
            }
            public static implicit operator Celsius(Rankine value)
            {
                return new Celsius((double)value * 5 / 9);
            }
            public override double BaseValue
            {
                get { return (double)(Celsius)this; }
            }

        }
        /// <summary>
        /// Converts to the absolute MilliVolt class by a factor of 1000, so a BaseValue of 0.25 is
        /// 250.
        /// </summary>
        public class Volt : RelativeValueWithUnit
        {
            public Volt(double value)
                : base(value,UnitsCodes.Volt)
            {
            }
            public static explicit operator Volt(double value)
            {
                return new Volt(value);
            }
            public static implicit operator MilliVolt(Volt value)
            {
                return new MilliVolt((double)value * 1000);
            }
            public static implicit operator Volt(MilliVolt value)
            {
                return new Volt((double)value / 1000);
            }
            public override double BaseValue
            {
                get { return (double)(MilliVolt)this; }
            }

        }
        /// <summary>
        /// Keeps the unit code it is given and reports its own number as BaseValue with no scaling.
        /// </summary>
        public class UnknownUnit : RelativeValueWithUnit
        {
            public UnknownUnit(double value, UnitsCodes unit) : base(value, unit)
            {
            }

            public override double BaseValue
            {
                get { return (double)this; }
            }

        }
    }
    namespace Absolute
    {
        /// <summary>
        /// This namespace is nested in ValueWithUnitLib, so unqualified names such as Psi, Torr and
        /// Rankine here resolve to the Absolute classes, not the Relative ones.
        /// </summary>
        public static class UnitConverter
        {
            /// <summary>
            /// Works in steps: BaseValue gives the number in the family base unit, a cast wraps it
            /// in that base type, and the target class's implicit operator rescales it. For
            /// example, a Bar of 2.5 has a BaseValue of 250000, which becomes Pascal 250000 and
            /// then Psi of about 36.26. The value's family must match the target's, because the
            /// base number is reinterpreted as given.
            /// </summary>
            internal static AbsoluteValueWithUnit ConvertToUnit(AbsoluteValueWithUnit value, UnitsCodes unit)
            {
                switch (unit)
                {
                    // Targets that are themselves base types, such as this one, Ohm, mV and
                    // Celsius, need only the single cast, since the number is already in their
                    // unit.
                    case UnitsCodes.PA:
                        return (Pascal)value.BaseValue;
                    case UnitsCodes.mbar:
                        return (MilliBar)(Pascal)value.BaseValue;
                    case UnitsCodes.bar:
                        return (Bar)(Pascal)value.BaseValue;
                    case UnitsCodes.kPA:
                        return (KiloPascal)(Pascal)value.BaseValue;
                    case UnitsCodes.MPa:
                        return (MegaPascal)(Pascal)value.BaseValue;
                    case UnitsCodes.InH2O:
                        return (InH2O)(Pascal)value.BaseValue;
                    case UnitsCodes.in_H2O_60_degrees_F:
                        return (InH2O_60_degrees_F)(Pascal)value.BaseValue;
                    case UnitsCodes.in_H2O_4_degrees_C:
                        return (InH2O_4_degrees_C)(Pascal)value.BaseValue;
                    case UnitsCodes.InHg:
                        return (InHG)(Pascal)value.BaseValue;
                    case UnitsCodes.FtH2O:
                        return (FtH2O)(Pascal)value.BaseValue;
                    case UnitsCodes.mmH2O:
                        return (MmH2O)(Pascal)value.BaseValue;
                    case UnitsCodes.mm_H2O_4_degrees_C:
                        return (MmH2O_4_degrees_C)(Pascal)value.BaseValue;
                    case UnitsCodes.m_H2O_4_degrees_C:
                        return (mH2O_4_degrees_C)(Pascal)value.BaseValue;
                    case UnitsCodes.mmHg:
                        return (MmHg)(Pascal)value.BaseValue;
                    case UnitsCodes.psi:
                        return (Psi)(Pascal)value.BaseValue;
                    case UnitsCodes.g_SqCm:
                        return (G_SqCm)(Pascal)value.BaseValue;
                    case UnitsCodes.kg_SqCm:
                        return (Kg_SqCm)(Pascal)value.BaseValue;
                    case UnitsCodes.torr:
                        return (Torr)(Pascal)value.BaseValue;
                    // Temperature targets go through Celsius, the type that Fahrenheit, Kelvin and
                    // Rankine declare their conversions against.
                    case UnitsCodes.Fahrenheit:
                        return (Fahrenheit)(Celsius)value.BaseValue;
                    case UnitsCodes.Kelvin:
                        return (Kelvin)(Celsius)value.BaseValue;
                    case UnitsCodes.Rankine:
                        return (Rankine)(Celsius)value.BaseValue;
                    case UnitsCodes.ATM:
                        return (ATM)(Pascal)value.BaseValue;
                    case UnitsCodes.Ohm:
                        return (Ohm)value.BaseValue;
                    // Volt is reached through MilliVolt because Volt declares its conversions
                    // against that class.
                    case UnitsCodes.Volt:
                        return (Volt)(MilliVolt)value.BaseValue;
                    case UnitsCodes.mV:
                        return (MilliVolt)value.BaseValue;
                    case UnitsCodes.kOhm:
                        return (KiloOhm)(Ohm)value.BaseValue;
                    case UnitsCodes.Celsius:
                        return (Celsius)value.BaseValue;
                    case UnitsCodes.None:
                        return (Celsius)value.BaseValue;
                    // A code with no case is wrapped in UnknownUnit, which carries the base number
                    // unchanged under the requested code.
                    default:
                        return new UnknownUnit(value.BaseValue, unit);
                }
            }
        }
    }
}
