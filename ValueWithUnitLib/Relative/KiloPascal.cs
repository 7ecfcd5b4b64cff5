/*
 * Holds a pressure in kilopascals, scales it by 1000 to and from Pascal, and reports it in pascals
 * through BaseValue.
 */
namespace ValueWithUnitLib.Relative
{
    /// <summary>
    /// Pressure in kilopascals. Its base unit is Pa.
    /// </summary>
    public class KiloPascal : RelativeValueWithUnit
    {
        public KiloPascal(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.kPA)
        {
        }

        public static explicit operator KiloPascal(double value)
        {
            return new KiloPascal(value);
        }

        public static implicit operator Pascal(KiloPascal value)
        {
            // 1.5 kPa becomes 1500 Pa.
            return new Pascal((double)value * (double)1000);
        }

        public static implicit operator KiloPascal(Pascal value)
        {
            // Dividing by 1000 undoes the multiplication above, so 2500 Pa becomes 2.5 kPa.
            return new KiloPascal((double)value / (double)1000);
        }

        public override double BaseValue
        {
            get
            {
                // Goes through the Pascal operator, then the result is returned as a plain double.
                return (Pascal)this;
            }
        }
    }
}
