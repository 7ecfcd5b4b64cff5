/*
 * Common operators for relative quantities, mirroring the absolute ones. Ordering and == compare
 * BaseValue, so operands in different units of one family compare by their base values. The + and
 * - operators clone the left operand and add or subtract the right operand converted into the left
 * operand's unit. Equals is stricter and needs the same number and the same unit code.
 */
using System;

namespace ValueWithUnitLib
{
    public abstract class RelativeValueWithUnit : ValueWithUnit
    {
        internal RelativeValueWithUnit(double value, HartUniversalCommandsLib.UnitsCodes unit)
            : base(value, unit)
        {
        }

        /// <summary>
        /// Both operands must be non-null.
        /// </summary>
        public static bool operator <(RelativeValueWithUnit left, RelativeValueWithUnit right)
        {
            return left.BaseValue < right.BaseValue;
        }

        public static bool operator >(RelativeValueWithUnit left, RelativeValueWithUnit right)
        {
            return left.BaseValue > right.BaseValue;
        }

        public static bool operator ==(RelativeValueWithUnit left, RelativeValueWithUnit right)
        {
            // Two nulls are equal and a single null is not. Non-null operands are compared by base
            // value, so a Bar of 1 equals a MilliBar of 1000, since both are 100000 Pa.
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return ReferenceEquals(left, right);
            return (left.BaseValue == right.BaseValue);
        }

        public static bool operator !=(RelativeValueWithUnit left, RelativeValueWithUnit right)
        {
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return !ReferenceEquals(left, right);
            return (left.BaseValue != right.BaseValue);
        }

        public static RelativeValueWithUnit operator +(RelativeValueWithUnit left, RelativeValueWithUnit right)
        {
            // A Bar of 1 plus a MilliBar of 500 converts the right operand to 0.5 bar, so the
            // clone holds 1.5 bar while the original left operand keeps 1.
            RelativeValueWithUnit result = (RelativeValueWithUnit)left.MemberwiseClone();
            result.value += right.GetInUnit(result.Unit);
            return result;
        }

        public static RelativeValueWithUnit operator -(RelativeValueWithUnit left, RelativeValueWithUnit right)
        {
            RelativeValueWithUnit result = (RelativeValueWithUnit)left.MemberwiseClone();
            // Subtraction works the same way, so a Bar of 1 minus a MilliBar of 500 gives a Bar of
            // 0.5.
            result.value -= right.GetInUnit(result.Unit);
            return result;
        }       

        public override bool Equals(object obj)
        {
            if (obj is RelativeValueWithUnit)
            {
                RelativeValueWithUnit another = (RelativeValueWithUnit)obj;
                // Unlike ==, a Bar of 1 and a MilliBar of 1000 are not Equal here, because the
                // number and the unit must both match. GetHashCode follows the same pair.
                if (Value.Equals(another.Value))
                    return Unit.Equals(another.Unit);

                return false;
            }

            return false;

        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
