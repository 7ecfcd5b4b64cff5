/*
 * Root of every typed value. It holds a number with its unit code, converts implicitly to that
 * number, and defines ordering through BaseValue, which each subclass supplies in its family's
 * base unit. The fields are protected so that the subclass arithmetic operators can change the
 * number of a clone.
 */
using System;

namespace ValueWithUnitLib
{
    public abstract class ValueWithUnit : IComparable
    {
        protected HartUniversalCommandsLib.UnitsCodes unit;
        protected double value;

        internal ValueWithUnit(double value, HartUniversalCommandsLib.UnitsCodes unit)
        {
            this.value = value;
            this.unit = unit;
        }

        public double Value { get { return value; } }
        public HartUniversalCommandsLib.UnitsCodes Unit { get { return unit; } }

        /// <summary>
        /// This yields the number in the value's own unit, not BaseValue, and the unit is dropped.
        /// </summary>
        public static implicit operator double(ValueWithUnit valueWithUnit)
        {
            return valueWithUnit.Value;
        }

        public override string ToString()
        {
            // A Bar of 1.5 prints as "1.5 [bar]" in a culture that uses a dot, because the number
            // follows the current culture.
            return value.ToString() + " [" + unit.ToString() + "]";
        }

        public override int GetHashCode()
        {
            // XOR of the number's hash and the unit's hash, matching the pair that the subclasses'
            // Equals compares.
            return Value.GetHashCode() ^ Unit.GetHashCode();
        }

        public int CompareTo(object obj)
        {
            // Another ValueWithUnit is ordered by base value, and a boxed double is compared with
            // this value's own number. Anything else, including null, throws ArgumentException.
            if (obj is ValueWithUnit)
            {
                ValueWithUnit right = (ValueWithUnit)obj;
                return BaseValue.CompareTo(right.BaseValue);
            }
            else if (obj is double)
            {
                return Value.CompareTo((double)obj);
            }
            else
                throw new ArgumentException(Properties.Resource.YouCanCompareValueWithUnitOnlyWithTheSameTypeOrWithDoubleType);
        }

        /// <summary>
        /// The number expressed in the family's base unit, used by CompareTo and by the subclass
        /// comparison operators.
        /// </summary>
        public abstract double BaseValue { get; }
    }
}
