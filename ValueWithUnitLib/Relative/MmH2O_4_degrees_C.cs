/*
 * Pressure unit converted through pascals at 9.80665 Pa per unit: 10 gives 98.0665 Pa, and
 * BaseValue reports that pascal figure.
 */
namespace ValueWithUnitLib.Relative
{
    public class MmH2O_4_degrees_C : RelativeValueWithUnit
    {
        public MmH2O_4_degrees_C(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.mm_H2O_4_degrees_C)
        {
        }

        public static explicit operator MmH2O_4_degrees_C(double value)
        {
            return new MmH2O_4_degrees_C(value);
        }

        public static implicit operator MmH2O_4_degrees_C(Pascal value)
        {
            // Dividing by the same factor makes the two casts inverses up to floating-point error.
            return new MmH2O_4_degrees_C(((double)value / 9.80665));
        }

        public static implicit operator Pascal(MmH2O_4_degrees_C value)
        {
            return new Pascal((double)value * 9.80665);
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
