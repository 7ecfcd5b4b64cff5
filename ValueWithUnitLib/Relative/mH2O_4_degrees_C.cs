/*
 * Metre of water pressure unit, converted through pascals at 9806.65 Pa per unit: 0.5 gives
 * 4903.325 Pa, and BaseValue reports that pascal figure.
 */
namespace ValueWithUnitLib.Relative
{
    public class mH2O_4_degrees_C: RelativeValueWithUnit
    {
        public mH2O_4_degrees_C(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.m_H2O_4_degrees_C)
        {
        }

        public static explicit operator mH2O_4_degrees_C(double value)
        {
            return new mH2O_4_degrees_C(value);
        }

        public static implicit operator mH2O_4_degrees_C(Pascal value)
        {
            // Dividing by the same factor makes the two casts inverses up to floating-point error.
            return new mH2O_4_degrees_C(((double)value / 9806.65));
        }

        public static implicit operator Pascal(mH2O_4_degrees_C value)
        {
            return new Pascal((double)value * 9806.65);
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
