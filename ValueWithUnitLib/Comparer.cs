/*
 * Compares two values of the same kind to a chosen number of decimal places. Each method converts
 * the right operand into the left operand's unit, rounds both numbers with Math.Round and compares
 * the rounded doubles. The left operand is read through its implicit double conversion, so its own
 * number is used, not its BaseValue. Only the absolute IsEqual allows a tolerance; every other
 * method compares the rounded numbers directly.
 */
using System;
using System.Collections.Generic;

namespace ValueWithUnitLib
{
    public static class Comparer
    {

        public static bool IsEqual(this AbsoluteValueWithUnit left, AbsoluteValueWithUnit right, int decimals)
        {
            // With decimals 2 the step is 0.01 and the tolerance is half of it, 0.005. Comparing
            // 1.234 with 1.2349 rounds both to 1.23, so they are equal. Comparing 1.234 with 1.238
            // gives 1.23 and 1.24, a gap of 0.01, so they are not. The tolerance absorbs tiny
            // binary differences left after rounding.
            double sensitivity = Math.Pow(10, -decimals);
            return Math.Abs(Math.Round(left, decimals) - Math.Round(right.GetInUnit(left.Unit), decimals)) < sensitivity / 2;
        }

        public static bool IsLess(this AbsoluteValueWithUnit left, AbsoluteValueWithUnit right, int decimals)
        {
            // Math.Round throws ArgumentOutOfRangeException when decimals is below 0 or above 15,
            // and it rounds midpoints to even.
            return Math.Round(left, decimals) < Math.Round(right.GetInUnit(left.Unit), decimals);

        }

        public static bool IsGreater(this AbsoluteValueWithUnit left, AbsoluteValueWithUnit right, int decimals)
        {
            return Math.Round(left, decimals) > Math.Round(right.GetInUnit(left.Unit), decimals);
        }

        public static bool IsLessOrEqual(this AbsoluteValueWithUnit left, AbsoluteValueWithUnit right, int decimals)
        {
            return Math.Round(left, decimals) <= Math.Round(right.GetInUnit(left.Unit), decimals);
        }

        public static bool IsGreaterOrEqual(this AbsoluteValueWithUnit left, AbsoluteValueWithUnit right, int decimals)
        {
            return Math.Round(left, decimals) >= Math.Round(right.GetInUnit(left.Unit), decimals);
        }

        public static bool IsEqual(this RelativeValueWithUnit left, RelativeValueWithUnit right, int decimals)
        {
            // The rounded numbers are compared exactly here, with no tolerance.
            return Math.Round(left, decimals) == Math.Round(right.GetInUnit(left.Unit), decimals);

        }

        public static bool IsLess(this RelativeValueWithUnit left, RelativeValueWithUnit right, int decimals)
        {
            return Math.Round(left, decimals) < Math.Round(right.GetInUnit(left.Unit), decimals);
        }

        public static bool IsGreater(this RelativeValueWithUnit left, RelativeValueWithUnit right, int decimals)
        {
            return Math.Round(left, decimals) > Math.Round(right.GetInUnit(left.Unit), decimals);
        }

        public static bool IsLessOrEqual(this RelativeValueWithUnit left, RelativeValueWithUnit right, int decimals)
        {
            return Math.Round(left, decimals) <= Math.Round(right.GetInUnit(left.Unit), decimals);
        }

        public static bool IsGreaterOrEqual(this RelativeValueWithUnit left, RelativeValueWithUnit right, int decimals)
        {
            return Math.Round(left, decimals) >= Math.Round(right.GetInUnit(left.Unit), decimals);
        }

    }
}
