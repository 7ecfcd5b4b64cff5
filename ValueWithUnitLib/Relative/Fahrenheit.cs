/*
 * Fahrenheit temperature unit, converted through Celsius by the factor 1.8 alone: 18 gives a
 * Celsius value of 10, and BaseValue reports that number.
 */
namespace ValueWithUnitLib.Relative
{
    public class Fahrenheit : RelativeValueWithUnit
    {
        public Fahrenheit(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.Fahrenheit)
        {
        }

        public static explicit operator Fahrenheit(double value)
        {
            return new Fahrenheit(value);
        }

        public static implicit operator Celsius(Fahrenheit value)
        {
            return new Celsius(((double)value / 1.8));
        }

        public static implicit operator Fahrenheit(Celsius value)
        {
            // Converting back multiplies by 1.8, so 10 Celsius gives 18, the inverse of the cast
            // above.
            return new Fahrenheit((double)value * 1.8);
        }

        public override double BaseValue
        {
            get
            {
                return (Celsius)this;
            }
        }
    }
}
