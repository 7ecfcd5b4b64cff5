/*
 * Inches of mercury pressure unit, converted through pascals at 3386.38866667 Pa per unit: 2 gives
 * 6772.77733334 Pa, and BaseValue reports that pascal figure.
 */
namespace ValueWithUnitLib.Relative
{
    public class InHG : RelativeValueWithUnit
    {
        public InHG(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.InHg)
        {
        }

        public static explicit operator InHG(double value)
        {
            return new InHG(value);
        }

        public static implicit operator InHG(Pascal value)
        {
            // Dividing by the same factor makes the two casts inverses up to floating-point error.
            return new InHG(((double)value / 3386.38866667));
        }

        public static implicit operator Pascal(InHG value)
        {
            return new Pascal((double)value * (double)3386.38866667);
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
