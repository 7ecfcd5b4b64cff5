/*
 * Holds a pressure in grams-force per square centimetre, converts it to and from Pascal with the
 * single factor 98.0665, and reports it in pascals through BaseValue.
 */
namespace ValueWithUnitLib.Relative
{
    /// <summary>
    /// Pressure in grams-force per square centimetre. Its base unit is Pa.
    /// </summary>
    public class G_SqCm : RelativeValueWithUnit
    {
        public G_SqCm(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.g_SqCm)
        {
        }

        public static explicit operator G_SqCm(double value)
        {
            return new G_SqCm(value);
        }

        public static implicit operator G_SqCm(Pascal value)
        {
            // 1 g/cm2 is 98.0665 Pa.
            return new G_SqCm(((double)value / 98.0665));
        }

        public static implicit operator Pascal(G_SqCm value)
        {
            // Multiplies by the same factor the other operator divides by, so 2 g/cm2 becomes
            // 196.133 Pa.
            return new Pascal((double)value * 98.0665);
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
