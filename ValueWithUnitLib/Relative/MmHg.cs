/*
 * Millimetre of mercury pressure unit, converted through pascals at 133.32239 Pa per unit: 3 gives
 * 399.96717 Pa, and BaseValue reports that pascal figure.
 */
namespace ValueWithUnitLib.Relative
{
    public class MmHg : RelativeValueWithUnit
    {
        public MmHg(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.mmHg)
        {
        }

        public static explicit operator MmHg(double value)
        {
            return new MmHg(value);
        }

        public static implicit operator MmHg(Pascal value)
        {
            // Dividing by the same factor makes the two casts inverses up to floating-point error.
            return new MmHg(((double)value / 133.32239));
        }

        public static implicit operator Pascal(MmHg value)
        {
            return new Pascal((double)value * 133.32239);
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
