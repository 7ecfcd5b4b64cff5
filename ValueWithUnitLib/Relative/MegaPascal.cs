/*
 * Megapascal pressure unit, converted through pascals at 1000000 Pa per unit: 0.5 gives 500000 Pa,
 * and BaseValue reports that pascal figure.
 */
namespace ValueWithUnitLib.Relative
{
    public class MegaPascal : RelativeValueWithUnit
    {
        public MegaPascal(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.MPa)
        {
        }

        public static explicit operator MegaPascal(double value)
        {
            return new MegaPascal(value);
        }

        public static implicit operator Pascal(MegaPascal value)
        {
            return new Pascal((double)value * (double)1000000);
        }

        public static implicit operator MegaPascal(Pascal value)
        {
            // Dividing by 1000000 undoes the multiplication above, so 500000 Pa gives 0.5 back.
            return new MegaPascal((double)value / (double)1000000);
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
