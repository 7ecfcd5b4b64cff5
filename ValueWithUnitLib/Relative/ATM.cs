/*
 * Atmosphere pressure unit, converted through pascals: 1 atm gives about 101325 Pa, and BaseValue
 * reports that pascal figure.
 */
namespace ValueWithUnitLib.Relative
{
    public class ATM : RelativeValueWithUnit
    {
        public ATM(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.ATM)
        {
        }

        public static explicit operator ATM(double value)
        {
            return new ATM(value);
        }

        public static implicit operator ATM(Pascal value)
        {
            return new ATM((double)value * 9.86923267e-6);
        }

        public static implicit operator Pascal(ATM value)
        {
            return new Pascal((double)value / 1.0 / 9.86923267e-6);
        }

        public override double BaseValue
        {
            get
            {
                // The implicit cast yields a Pascal, which then converts implicitly to its double
                // number.
                return (Pascal)this;
            }
        }
    }
}
