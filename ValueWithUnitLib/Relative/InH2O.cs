/*
 * Inches of water pressure unit, converted through pascals at 248.6 Pa per unit: 10 gives 2486 Pa,
 * and BaseValue reports that pascal figure.
 */
namespace ValueWithUnitLib.Relative
{
    public class InH2O : RelativeValueWithUnit
    {
        public InH2O(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.InH2O)
        {
        }

        public static explicit operator InH2O(double value)
        {
            return new InH2O(value);
        }

        public static implicit operator InH2O(Pascal value)
        {
            // Dividing by the same factor makes the two casts inverses up to floating-point error.
            return new InH2O(((double)value / 248.6));
        }

        public static implicit operator Pascal(InH2O value)
        {
            return new Pascal((double)value * 248.6);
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
