/*
 * Kilogram per square centimetre pressure unit, converted through pascals at 98066.5 Pa per unit:
 * 2 gives 196133 Pa, and BaseValue reports that pascal figure.
 */
namespace ValueWithUnitLib.Relative
{
    public class Kg_SqCm : RelativeValueWithUnit
    {
        public Kg_SqCm(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.kg_SqCm)
        {
        }

        public static explicit operator Kg_SqCm(double value)
        {
            return new Kg_SqCm(value);
        }

        public static implicit operator Kg_SqCm(Pascal value)
        {
            // Dividing by the same factor makes the two casts inverses up to floating-point error.
            return new Kg_SqCm(((double)value / 98066.5));
        }

        public static implicit operator Pascal(Kg_SqCm value)
        {
            return new Pascal((double)value * 98066.5);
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
