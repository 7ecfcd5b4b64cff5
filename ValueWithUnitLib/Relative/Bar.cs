/*
 * Bar pressure unit, converted through pascals at 100000 Pa per bar, so a Bar of 2.5 reports a
 * BaseValue of 250000.
 */
namespace ValueWithUnitLib.Relative
{
    public class Bar : RelativeValueWithUnit
    {
        public Bar(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.bar)
        {
        }

        public static explicit operator Bar(double value)
        {
            return new Bar(value);
        }

        public static implicit operator Bar(Pascal value)
        {
            // 0.00001 is the inverse of 100000, so a round trip returns the same number up to
            // floating-point error.
            return new Bar((double)value * 0.00001);
        }

        public static implicit operator Pascal(Bar value)
        {
            return new Pascal((double)value * 100000);
        }

        public override double BaseValue
        {
            get
            {
                return (Pascal)this;
            }
        }
    }
}
