/*
 * Ohm is the base of the resistance family: BaseValue is its own number, and KiloOhm converts to
 * and from it.
 */
namespace ValueWithUnitLib.Relative
{
    public class Ohm : RelativeValueWithUnit
    {
        public Ohm(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.Ohm)
        {
        }

        public static explicit operator Ohm(double value)
        {
            return new Ohm(value);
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
