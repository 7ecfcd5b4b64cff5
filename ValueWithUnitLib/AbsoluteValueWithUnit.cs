/*
 * Gives absolute quantities comparison and arithmetic that work across units. Comparisons go
 * through BaseValue, which each subclass reports in its family's base unit. Addition and
 * subtraction convert the right operand into the left operand's unit with GetInUnit, and the
 * result keeps the left operand's type and unit. Subtracting two absolute values instead yields a
 * relative value, built by the relative factory.
 */
using System;

namespace ValueWithUnitLib
{
    public abstract class AbsoluteValueWithUnit : ValueWithUnit
    {
        internal AbsoluteValueWithUnit(double value, HartUniversalCommandsLib.UnitsCodes unit)
            : base(value, unit)
        {
        }

        /// <summary>
        /// Both operands must be non-null. They are compared by BaseValue, so they may carry
        /// different units.
        /// </summary>
        public static bool operator <(AbsoluteValueWithUnit left, AbsoluteValueWithUnit right)
        {
            return left.BaseValue < right.BaseValue;
        }

        public static bool operator >(AbsoluteValueWithUnit left, AbsoluteValueWithUnit right)
        {
            return left.BaseValue > right.BaseValue;
        }

        /// <summary>
        /// Two nulls are equal, and a single null is unequal to any value. Non-null operands count
        /// as equal whenever their base values match, whatever their units.
        /// </summary>
        public static bool operator ==(AbsoluteValueWithUnit left, AbsoluteValueWithUnit right)
        {
            if (object.ReferenceEquals(left, null) || object.ReferenceEquals(right, null))
                return object.ReferenceEquals(left, right);
            return left.BaseValue == right.BaseValue;
        }

        public static bool operator !=(AbsoluteValueWithUnit left, AbsoluteValueWithUnit right)
        {
            if (object.ReferenceEquals(left, null) || object.ReferenceEquals(right, null))
                return !object.ReferenceEquals(left, right);
            return left.BaseValue != right.BaseValue;
        }

        public static AbsoluteValueWithUnit operator +(AbsoluteValueWithUnit left, AbsoluteValueWithUnit right)
        {
            // The clone keeps the left operand's subtype and unit, and only its number changes, so
            // left itself is untouched. GetInUnit returns a value that converts implicitly to its
            // double number before the addition.
            AbsoluteValueWithUnit result = (AbsoluteValueWithUnit)left.MemberwiseClone();
            result.value += right.GetInUnit(result.Unit);
            return result;
        }

        public static AbsoluteValueWithUnit operator +(AbsoluteValueWithUnit left, RelativeValueWithUnit right)
        {
            AbsoluteValueWithUnit result = (AbsoluteValueWithUnit)left.MemberwiseClone();
            result.value += right.GetInUnit(result.Unit);
            return result;
        }

        public static RelativeValueWithUnit operator -(AbsoluteValueWithUnit left, AbsoluteValueWithUnit right)
        {
            // The difference is expressed in the left operand's unit. If that unit code is not
            // handled by the relative factory's switch, the result is an UnknownUnit carrying the
            // number and the code.
            return Extensions.CreateRelativeValueWithUnit(left.Value - right.GetInUnit(left.Unit).Value, left.Unit);
        }

        public static AbsoluteValueWithUnit operator -(AbsoluteValueWithUnit left, RelativeValueWithUnit right)
        {
            AbsoluteValueWithUnit result = (AbsoluteValueWithUnit)left.MemberwiseClone();
            result.value -= right.GetInUnit(result.Unit);
            return result;
        }

        public override bool Equals(object obj)
        {
            // Unlike ==, which compares base values, this needs the same number and the same unit
            // code. A quantity written in two different units is therefore not Equal, even where
            // == finds equal base values.
            if (obj is AbsoluteValueWithUnit)
            {
                AbsoluteValueWithUnit another = (AbsoluteValueWithUnit)obj;
                if (Value.Equals(another.Value))
                    return Unit.Equals(another.Unit);
                
                return false;
            }
            
            return false;
            
        }

        public override int GetHashCode()
        {
            // The base hash mixes Value and Unit, the same pair that Equals compares.
            return base.GetHashCode();
        }
    }
}
