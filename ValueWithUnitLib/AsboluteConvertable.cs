/*
 * Defines one class per absolute measurement unit. Each class stores a number with its unit code
 * and converts to and from a base type for its family: Pascal for pressure, Celsius for
 * temperature, MilliVolt for voltage and Ohm for resistance. A raw double becomes a unit only
 * through an explicit cast. Each class declares both conversion directions in its own body,
 * because a user-defined conversion must be declared in its source or target type, and Pascal and
 * Celsius declare none. BaseValue applies that conversion to report the value in the family's base
 * unit, so a converter can reach any unit of the same family by passing through the base type.
 */
using HartUniversalCommandsLib;
using ValueWithUnitLib.Absolute;

namespace ValueWithUnitLib
{
    namespace Absolute
    {
        /// <summary>
        /// Millimetres of water at 9.80665 pascals per unit, so 19.6133 Pa converts to 2, and 2
        /// converts back to 19.6133 Pa.
        /// </summary>
        public class MmH2O : AbsoluteValueWithUnit
        {
            /// <summary>
            /// Passes the number and this class's fixed unit code to the base class; nothing here
            /// checks the range, so zero or negative values are accepted as given.
            /// </summary>
            public MmH2O(double value)
                : base(value, UnitsCodes.mmH2O)
            {
            }
            /// <summary>
            /// Explicit so that a bare double is tagged with this unit only when the caller writes
            /// the cast; the number itself is not changed.
            /// </summary>
            public static explicit operator MmH2O(double value)
            {
                return new MmH2O(value);
            }
            /// <summary>
            /// Pascals are divided by the per-unit factor and the reverse operator multiplies by
            /// the same factor, so a round trip returns the input up to floating-point rounding.
            /// </summary>
            public static implicit operator MmH2O(Pascal value)
            {
                return new MmH2O((double)value / 9.80665);
            }
            public static implicit operator Pascal(MmH2O value)
            {
                return new Pascal((double)value * 9.80665);
            }
            /// <summary>
            /// Reads the value in pascals by applying the implicit conversion to Pascal and then
            /// the cast to double; every class whose family base is Pascal repeats this pattern.
            /// </summary>
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }
        }

        /// <summary>
        /// Uses the same 9.80665 factor as MmH2O, so for one pressure the two classes give equal
        /// numbers and differ only in the unit code they carry.
        /// </summary>
        public class MmH2O_4_degrees_C : AbsoluteValueWithUnit
        {
            public MmH2O_4_degrees_C(double value)
                : base(value, UnitsCodes.mm_H2O_4_degrees_C)
            {
            }
            public static explicit operator MmH2O_4_degrees_C(double value)
            {
                return new MmH2O_4_degrees_C(value);
            }
            public static implicit operator MmH2O_4_degrees_C(Pascal value)
            {
                return new MmH2O_4_degrees_C((double)value / 9.80665);
            }
            public static implicit operator Pascal(MmH2O_4_degrees_C value)
            {
                return new Pascal((double)value * 9.80665);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }
        }


        /// <summary>
        /// Millimetres of mercury at 133.32239 Pa each: 760 units give about 101325 Pa.
        /// </summary>
        public class MmHg : AbsoluteValueWithUnit
        {
            public MmHg(double value)
                : base(value, UnitsCodes.mmHg)
            {
            }
            public static explicit operator MmHg(double value)
            {
                return new MmHg(value);
            }
            public static implicit operator MmHg(Pascal value)
            {
                return new MmHg((double)value / 133.32239);
            }
            public static implicit operator Pascal(MmHg value)
            {
                return new Pascal((double)value * 133.32239);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }
        }


        /// <summary>
        /// Inches of water at a factor of 248.6 Pa per unit, so 497.2 Pa converts to 2.
        /// </summary>
        public class InH2O : AbsoluteValueWithUnit
        {
            public InH2O(double value)
                : base(value, UnitsCodes.InH2O)
            {
            }
            public static explicit operator InH2O(double value)
            {
                return new InH2O(value);
            }
            public static implicit operator InH2O(Pascal value)
            {
                return new InH2O((double)value / 248.6);
            }
            public static implicit operator Pascal(InH2O value)
            {
                return new Pascal((double)value * 248.6);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }
        }
        /// <summary>
        /// Has the same conversion shape as InH2O but a factor of 249.0820000069977, so the two
        /// classes give slightly different numbers for one pressure.
        /// </summary>
        public class InH2O_4_degrees_C : AbsoluteValueWithUnit
        {
            public InH2O_4_degrees_C(double value)
                : base(value, UnitsCodes.in_H2O_4_degrees_C)
            {
            }
            public static explicit operator InH2O_4_degrees_C(double value)
            {
                return new InH2O_4_degrees_C(value);
            }
            public static implicit operator InH2O_4_degrees_C(Pascal value)
            {
                return new InH2O_4_degrees_C((double)value / 249.0820000069977);
            }
            public static implicit operator Pascal(InH2O_4_degrees_C value)
            {
                return new Pascal((double)value * 249.0820000069977);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }
        }
        /// <summary>
        /// Factor of 248.843 Pa per unit, so 248.843 Pa converts to 1 apart from rounding.
        /// </summary>
        public class InH2O_60_degrees_F : AbsoluteValueWithUnit
        {
            public InH2O_60_degrees_F(double value)
                : base(value, UnitsCodes.in_H2O_60_degrees_F)
            {
            }

            public static explicit operator InH2O_60_degrees_F(double value)
            {
                return new InH2O_60_degrees_F(value);
            }
            public static implicit operator InH2O_60_degrees_F(Pascal value)
            {
                return new InH2O_60_degrees_F((double)value / 248.843);
            }
            public static implicit operator Pascal(InH2O_60_degrees_F value)
            {
                return new Pascal((double)value * 248.843);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }
        }

        /// <summary>
        /// A temperature unit whose base is Celsius; its conversion applies both a scale of 1.8 and
        /// an offset of 32, so it is not a plain ratio like the pressure units.
        /// </summary>
        public class Fahrenheit : AbsoluteValueWithUnit
        {
            public Fahrenheit(double value)
                : base(value, UnitsCodes.Fahrenheit)
            {
            }
            public static explicit operator Fahrenheit(double value)
            {
                return new Fahrenheit(value);
            }
            /// <summary>
            /// Subtracts the offset before scaling, so 212 becomes (212 - 32) / 1.8 = 100 °C; the
            /// reverse operator maps 100 °C back by 100 * 1.8 + 32 = 212.
            /// </summary>
            public static implicit operator Celsius(Fahrenheit value)
            {
                return new Celsius(((double)value - 32) / 1.8);
            }
            public static implicit operator Fahrenheit(Celsius value)
            {
                return new Fahrenheit((double)value * 1.8 + 32);
            }
            public override double BaseValue
            {
                get { return (double)(Celsius)this; }
            }
        }

        /// <summary>
        /// Converts to Celsius by offset alone, with no scaling: 300 K gives 26.85 °C and 0 °C
        /// gives 273.15 K.
        /// </summary>
        public class Kelvin : AbsoluteValueWithUnit
        {
            public Kelvin(double value)
                : base(value, UnitsCodes.Kelvin)
            {
            }
            public static explicit operator Kelvin(double value)
            {
                return new Kelvin(value);
            }
            public static implicit operator Celsius(Kelvin value)
            {
                return new Celsius((double)value - 273.15);
            }
            public static implicit operator Kelvin(Celsius value)
            {
                return new Kelvin(((double)value + 273.15));
            }
            public override double BaseValue
            {
                get { return (double)(Celsius)this; }
            }
        }

        /// <summary>
        /// Factor of 2989.0669 Pa per unit, so 5978.1338 Pa converts to 2.
        /// </summary>
        public class FtH2O : AbsoluteValueWithUnit
        {
            public FtH2O(double value)
                : base(value, UnitsCodes.FtH2O)
            {
            }
            public static explicit operator FtH2O(double value)
            {
                return new FtH2O(value);
            }
            public static implicit operator FtH2O(Pascal value)
            {
                return new FtH2O((double)value / 2989.0669);
            }
            public static implicit operator Pascal(FtH2O value)
            {
                return new Pascal((double)value * 2989.0669);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }
        }

        /// <summary>
        /// Factor of 3386.38866667 Pa per unit, so one unit converts to 3386.38866667 Pa.
        /// </summary>
        public class InHG : AbsoluteValueWithUnit
        {
            public InHG(double value)
                : base(value, UnitsCodes.InHg)
            {
            }
            public static explicit operator InHG(double value)
            {
                return new InHG(value);
            }
            public static implicit operator InHG(Pascal value)
            {
                return new InHG((double)value / 3386.38866667);
            }
            public static implicit operator Pascal(InHG value)
            {
                return new Pascal((double)value * 3386.38866667);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }
        }

        /// <summary>
        /// Absolute Rankine adds 273.15 and then scales by 9/5. So 0 °C gives 491.67, and 491.67
        /// maps back by 491.67 * 5 / 9 - 273.15 = 0 °C.
        /// </summary>
        public class Rankine : AbsoluteValueWithUnit
        {
            public Rankine(double value)
                : base(value, UnitsCodes.Rankine)
            {
            }
            public static explicit operator Rankine(double value)
            {
                return new Rankine(value);
            }
            public static implicit operator Rankine(Celsius value)
            {
                return new Rankine(((double)value + 273.15) * 9 / 5);
            }
            public static implicit operator Celsius(Rankine value)
            {
                return new Celsius((double)value * 5 / 9 - 273.15);
            }
            public override double BaseValue
            {
                get { return (double)(Celsius)this; }
            }

        }

        /// <summary>
        /// Factor of 1000, so 101.325 kPa equals 101325 Pa and back.
        /// </summary>
        public class KiloPascal : AbsoluteValueWithUnit
        {
            public KiloPascal(double value)
                : base(value, UnitsCodes.kPA)
            {
            }
            public static explicit operator KiloPascal(double value)
            {
                return new KiloPascal(value);
            }
            public static implicit operator Pascal(KiloPascal value)
            {
                return new Pascal((double)value * 1000);
            }
            public static implicit operator KiloPascal(Pascal value)
            {
                return new KiloPascal((double)value / 1000.0);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }
        }

        /// <summary>
        /// Factor of 6894.75729 Pa per unit, so 2 units equal 13789.51458 Pa.
        /// </summary>
        public class Psi : AbsoluteValueWithUnit
        {
            public Psi(double value)
                : base(value, UnitsCodes.psi)
            {
            }
            public static explicit operator Psi(double value)
            {
                return new Psi(value);
            }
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
        /// Multiplies in both directions, by 0.00001 into bar and by 100000 out of it, so 250000 Pa
        /// becomes 2.5 bar.
        /// </summary>
        public class Bar : AbsoluteValueWithUnit
        {
            public Bar(double value)
                : base(value, UnitsCodes.bar)
            {
            }
            public static explicit operator Bar(double value)
            {
                return new Bar(value);
            }
            public static implicit operator Bar(Pascal value)
            {
                return new Bar((double)value * 0.00001);
            }
            public static implicit operator Pascal(Bar value)
            {
                return new Pascal((double)value * 100000.0);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }

        }

        /// <summary>
        /// Multiplies pascals by 0.01 going in and by 100 coming out, so 1013.25 of this unit
        /// equals 101325 Pa.
        /// </summary>
        public class MilliBar : AbsoluteValueWithUnit
        {
            public MilliBar(double value)
                : base(value, UnitsCodes.mbar)
            {
            }
            public static explicit operator MilliBar(double value)
            {
                return new MilliBar(value);
            }
            public static implicit operator MilliBar(Pascal value)
            {
                return new MilliBar((double)value * .01);
            }
            public static implicit operator Pascal(MilliBar value)
            {
                return new Pascal((double)value * 100.0);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }

        }
        /// <summary>
        /// Factor of 98.0665 Pa per unit, one thousandth of Kg_SqCm's factor, so 1 Kg_SqCm equals
        /// 1000 of this unit.
        /// </summary>
        public class G_SqCm : AbsoluteValueWithUnit
        {
            public G_SqCm(double value)
                : base(value, UnitsCodes.g_SqCm)
            {
            }
            public static explicit operator G_SqCm(double value)
            {
                return new G_SqCm(value);
            }
            public static implicit operator G_SqCm(Pascal value)
            {
                return new G_SqCm((double)value / 98.0665);
            }
            public static implicit operator Pascal(G_SqCm value)
            {
                return new Pascal((double)value * 98.0665);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }
        }
        /// <summary>
        /// Factor of 98066.5 Pa per unit, so 196133 Pa converts to 2.
        /// </summary>
        public class Kg_SqCm : AbsoluteValueWithUnit
        {
            public Kg_SqCm(double value)
                : base(value, UnitsCodes.kg_SqCm)
            {
            }
            public static explicit operator Kg_SqCm(double value)
            {
                return new Kg_SqCm(value);
            }
            public static implicit operator Kg_SqCm(Pascal value)
            {
                return new Kg_SqCm((double)value / 98066.5);
            }
            public static implicit operator Pascal(Kg_SqCm value)
            {
                return new Pascal((double)value * 98066.5);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }
        }
        /// <summary>
        /// Factor of 133.322368, close to but not equal to MmHg's 133.32239, so the two classes
        /// give slightly different numbers for one pressure.
        /// </summary>
        public class Torr : AbsoluteValueWithUnit
        {
            public Torr(double value)
                : base(value, UnitsCodes.torr)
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
                return new Pascal((double)value * 133.322368);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }
        }
        /// <summary>
        /// Stores the reciprocal factor, so the operations are flipped: converting in multiplies
        /// pascals by 9.86923267e-6 and converting out divides. For example, 101325 Pa gives about
        /// 1.0000.
        /// </summary>
        public class ATM : AbsoluteValueWithUnit
        {
            public ATM(double value)
                : base(value, UnitsCodes.ATM)
            {
            }
            public static explicit operator ATM(double value)
            {
                return new ATM(value);
            }
            public static implicit operator ATM(Pascal value)
            {
                return new ATM((double)value * 9.86923267e-6);
            }
            public static implicit operator Pascal(ATM value)
            {
                return new Pascal((double)value / 9.86923267e-6);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }

        }
        /// <summary>
        /// Factor of 9806.65, one thousand times MmH2O's, so one unit equals 1000 MmH2O.
        /// </summary>
        public class mH2O_4_degrees_C : AbsoluteValueWithUnit
        {
            public mH2O_4_degrees_C(double value)
                : base(value, UnitsCodes.m_H2O_4_degrees_C)
            {
            }
            public static explicit operator mH2O_4_degrees_C(double value)
            {
                return new mH2O_4_degrees_C(value);
            }
            public static implicit operator mH2O_4_degrees_C(Pascal value)
            {
                return new mH2O_4_degrees_C((double)value / 9806.65);
            }
            public static implicit operator Pascal(mH2O_4_degrees_C value)
            {
                return new Pascal((double)value * 9806.65);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }

        }
        /// <summary>
        /// The pressure base type: BaseValue is its own number, and it declares no unit operators
        /// because every other pressure class declares both directions against it.
        /// </summary>
        public class Pascal : AbsoluteValueWithUnit
        {
            public Pascal(double value)
                : base(value, UnitsCodes.PA)
            {
            }
            public static explicit operator Pascal(double value)
            {
                return new Pascal(value);
            }
            public override double BaseValue
            {
                get { return (double)this; }
            }

        }
        /// <summary>
        /// The temperature base type: Fahrenheit, Kelvin and Rankine convert through it, and its
        /// BaseValue is its own number.
        /// </summary>
        public class Celsius : AbsoluteValueWithUnit
        {
            public Celsius(double value)
                : base(value, UnitsCodes.Celsius)
            {
            }
            public static explicit operator Celsius(double value)
            {
                return new Celsius(value);
            }
            public override double BaseValue
            {
                get { return (double)this; }
            }
        }

        /// <summary>
        /// The voltage base type: Volt declares its conversions against this class and reports its
        /// BaseValue in millivolts.
        /// </summary>
        public class MilliVolt : AbsoluteValueWithUnit
        {
            public MilliVolt(double value)
                : base(value, UnitsCodes.mV)
            {
            }
            public static explicit operator MilliVolt(double value)
            {
                return new MilliVolt(value);
            }
            public override double BaseValue
            {
                get { return (double)this; }
            }
        }

        /// <summary>
        /// Converts to MilliVolt by a factor of 1000, so a BaseValue of 1.5 V is 1500.
        /// </summary>
        public class Volt : AbsoluteValueWithUnit
        {
            public Volt(double value)
                : base(value, UnitsCodes.Volt)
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
        /// The resistance base type: KiloOhm converts through it, and its BaseValue is its own
        /// number.
        /// </summary>
        public class Ohm : AbsoluteValueWithUnit
        {
            public Ohm(double value)
                : base(value, UnitsCodes.Ohm)
            {
            }
            public static explicit operator Ohm(double value)
            {
                return new Ohm(value);
            }
            public override double BaseValue
            {
                get { return (double)this; }
            }
        }

        /// <summary>
        /// Reports its BaseValue in ohms by a factor of 1000, so 2.2 of this unit gives 2200.
        /// </summary>
        public class KiloOhm : AbsoluteValueWithUnit
        {
            public KiloOhm(double value)
                : base(value, UnitsCodes.kOhm)
            {
            }
            public static explicit operator KiloOhm(double value)
            {
                return new KiloOhm(value);
            }
            public static implicit operator Ohm(KiloOhm value)
            {
                return new Ohm((double)value * 1000);
            }
            public static implicit operator KiloOhm(Ohm value)
            {
                return new KiloOhm((double)value / 1000);
            }
            public override double BaseValue
            {
                get { return (double)(Ohm)this; }
            }
        }
        /// <summary>
        /// Factor of one million, so 0.101325 of this unit equals 101325 Pa.
        /// </summary>
        public class MegaPascal : AbsoluteValueWithUnit
        {
            public MegaPascal(double value)
                : base(value, UnitsCodes.MPa)
            {
            }
            public static explicit operator MegaPascal(double value)
            {
                return new MegaPascal(value);
            }
            public static implicit operator Pascal(MegaPascal value)
            {
                return new Pascal((double)value * 1000000);
            }
            public static implicit operator MegaPascal(Pascal value)
            {
                return new MegaPascal((double)value / 1000000.0);
            }
            public override double BaseValue
            {
                get { return (double)(Pascal)this; }
            }
        }

        /// <summary>
        /// Fallback for a unit code with no dedicated class. It takes the code from the caller
        /// instead of fixing one, declares no conversions, and reports its own number as BaseValue
        /// with no rescaling.
        /// </summary>
        public class UnknownUnit : AbsoluteValueWithUnit
        {
            public UnknownUnit(double value, UnitsCodes unit)
                : base(value, unit)
            {
            }

            public override double BaseValue
            {
                get { return (double)this; }
            }
            
        }
    }
}
