/*
 * Pascal is the base of the pressure family: BaseValue is its own number, and UnitConverter routes
 * every pressure target through it.
 */
namespace ValueWithUnitLib.Relative
{
    public class Pascal : RelativeValueWithUnit
    {
        public Pascal(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.PA)
        {
        }

        public static explicit operator Pascal(double value)
        {
            return new Pascal(value);
        }

        public override double BaseValue
        {
            get
            {
                return (double)this;
            }
        }
    }
}
