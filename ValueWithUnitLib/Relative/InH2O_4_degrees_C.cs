/*
 * Pressure unit converted through pascals at 249.0820000069977 Pa per unit: 2 gives
 * 498.1640000139954 Pa, and BaseValue reports that pascal figure.
 */
namespace ValueWithUnitLib.Relative
{
    public class InH2O_4_degrees_C : RelativeValueWithUnit
    {
        public InH2O_4_degrees_C(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.in_H2O_4_degrees_C)
        {
        }

        public static explicit operator InH2O_4_degrees_C(double value)
        {
            return new InH2O_4_degrees_C(value);
        }

        public static implicit operator InH2O_4_degrees_C(Pascal value)
        {
            return new InH2O_4_degrees_C(((double)value / 249.0820000069977));
        }

        public static implicit operator Pascal(InH2O_4_degrees_C value)
        {
            // The value converts implicitly to its double number for the multiplication, so the
            // product is a plain double before it is wrapped as a Pascal.
            return new Pascal((double)(value * (double)249.0820000069977));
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
