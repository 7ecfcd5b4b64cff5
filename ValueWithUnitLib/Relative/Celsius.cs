/*
 * Celsius is the base unit of the temperature family: BaseValue is its own number, and Fahrenheit
 * and Kelvin convert to and from it.
 */
namespace ValueWithUnitLib.Relative
{
    public class Celsius : RelativeValueWithUnit
    {
        public Celsius(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.Celsius)
        {
        }

        public static explicit operator Celsius(double value)
        {
            return new Celsius(value);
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
