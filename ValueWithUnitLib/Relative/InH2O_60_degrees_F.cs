/*
 * Pressure unit converted through pascals at 248.843 Pa per unit: 4 gives 995.372 Pa, and
 * BaseValue reports that pascal figure.
 */
namespace ValueWithUnitLib.Relative
{
    public class InH2O_60_degrees_F: RelativeValueWithUnit
    {
        public InH2O_60_degrees_F(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.in_H2O_60_degrees_F)
        {
        }

        public static explicit operator InH2O_60_degrees_F(double value)
        {
            return new InH2O_60_degrees_F(value);
        }

        public static implicit operator InH2O_60_degrees_F(Pascal value)
        {
            // Dividing by the same factor makes the two casts inverses up to floating-point error.
            return new InH2O_60_degrees_F(((double)value / 248.843));
        }

        public static implicit operator Pascal(InH2O_60_degrees_F value)
        {
            return new Pascal((double)value * (double)248.843);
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
