/*
 * Kilo-ohm resistance unit, converted through Ohm at 1000 ohms per unit: 2.5 gives 2500, and
 * BaseValue reports that ohm figure.
 */
namespace ValueWithUnitLib.Relative
{
    public class KiloOhm : RelativeValueWithUnit
    {
        public KiloOhm(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.kOhm)
        {
        }

        public static explicit operator KiloOhm(double value)
        {
            return new KiloOhm(value);
        }

        public static implicit operator Ohm(KiloOhm value)
        {
            return new Ohm((double)value * (double)1000);
        }

        public static implicit operator KiloOhm(Ohm value)
        {
            // Dividing by 1000 undoes the multiplication above, so 2500 ohms gives 2.5 back.
            return new KiloOhm((double)value / (double)1000);
        }

        public override double BaseValue
        {
            get
            {
                return (Ohm)this;
            }
        }
    }
}
