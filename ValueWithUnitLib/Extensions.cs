/*
 * Provides entry points for building typed values from plain numbers and for converting them to
 * another unit. Conversions go to the absolute or relative UnitConverter and creation goes to the
 * matching Factory, so callers never pick a concrete class themselves.
 */
using ValueWithUnitLib.Absolute;
using ValueWithUnitLib.Relative;
using HartUniversalCommandsLib;

namespace ValueWithUnitLib
{
    public static class Extensions
    {
        // absolute value with unit
        public static AbsoluteValueWithUnit GetInUnit(this AbsoluteValueWithUnit value, UnitsCodes unit)
        {
            return Absolute.UnitConverter.ConvertToUnit(value, unit);
        }

        public static RelativeValueWithUnit GetInUnit(this RelativeValueWithUnit value, UnitsCodes unit)
        {
            return Relative.UnitConverter.ConvertToUnit(value, unit);
        }

        public static AbsoluteValueWithUnit CreateAbsoluteValueWithUnit(this double value, UnitsCodes unit)
        {
            return Absolute.Factory.CreateValueWithUnit(value, unit);
        }

        public static AbsoluteValueWithUnit CreateAbsoluteValueWithUnit(this float value, UnitsCodes unit)
        {
            // Widening keeps the float's binary value, so 0.1f arrives as about 0.10000000149.
            return CreateAbsoluteValueWithUnit((double)value, unit);
        }

        public static RelativeValueWithUnit CreateRelativeValueWithUnit(this double value, UnitsCodes unit)
        {
            return Relative.Factory.CreateValueWithUnit(value, unit);
        }
    }
}
