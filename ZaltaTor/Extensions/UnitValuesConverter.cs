/*
 * Converts a float from one unit code to another through ValueWithUnitLib; the two methods differ
 * only in building a relative or an absolute value before GetInUnit.
 */
using System;
using static ValueWithUnitLib.Extensions;
using HartUniversalCommandsLib;

namespace ZaltaTor.Extensions
{
    public static class UnitValuesConverter
    {
        public static float ConvertRelativeToNewValue(float value, UnitsCodes oldUnit, UnitsCodes newUnit)
        {
            // The float passes through decimal, which keeps about seven significant digits, so
            // 0.1f enters as 0.1 rather than 0.100000001490116; NaN or infinity make
            // Convert.ToDecimal throw OverflowException.
            return Convert.ToSingle((decimal)((ValueWithUnitLib.ValueWithUnit)ValueWithUnitLib.Extensions.CreateRelativeValueWithUnit((double)Convert.ToDecimal(value), oldUnit).GetInUnit(newUnit)).Value);
        }

        public static float ConvertAbsoluteToNewValue(float value, UnitsCodes oldUnit, UnitsCodes newUnit)
        {
            return Convert.ToSingle((decimal)((ValueWithUnitLib.ValueWithUnit)ValueWithUnitLib.Extensions.CreateAbsoluteValueWithUnit((double)Convert.ToDecimal(value), oldUnit).GetInUnit(newUnit)).Value);
        }
    }
}
