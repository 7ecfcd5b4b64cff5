/*
 * Kelvin temperature unit, cast to and from Celsius with the number unchanged: a Kelvin of 300
 * gives a Celsius value of 300, which BaseValue reports.
 */
namespace ValueWithUnitLib.Relative
{
    public class Kelvin : RelativeValueWithUnit
    {
        public Kelvin(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.Kelvin)
        {
        }

        public static explicit operator Kelvin(double value)
        {
            return new Kelvin(value);
        }

        public static implicit operator Celsius(Kelvin value)
        {
            return new Celsius((double)value);
        }

        public static implicit operator Kelvin(Celsius value)
        {
            return new Kelvin((double)value);
        }

        public override double BaseValue
        {
            get
            {
                // The implicit cast yields a Celsius, which then converts implicitly to its double
                // number.
                return (Celsius)this;
            }
        }
    }
}
