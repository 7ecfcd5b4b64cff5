/*
 * Millibar pressure unit, converted through pascals at 100 Pa per unit: 3 gives 300 Pa, and
 * BaseValue reports that pascal figure.
 */
namespace ValueWithUnitLib.Relative
{
    public class MilliBar : RelativeValueWithUnit
    {
        public MilliBar(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.mbar)
        {
        }

        public static explicit operator MilliBar(double value)
        {
            return new MilliBar(value);
        }

        public static implicit operator MilliBar(Pascal value)
        {
            // Multiplying by 0.01 is the inverse of the factor 100, so 300 Pa gives 3 back.
            return new MilliBar((double)value * 0.01);
        }

        public static implicit operator Pascal(MilliBar value)
        {
            return new Pascal((double)value * 100);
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
