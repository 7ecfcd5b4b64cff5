/*
 * Feet of water pressure unit, converted through pascals at 2989.0669 Pa per unit: 2 gives
 * 5978.1338 Pa, and BaseValue reports that pascal figure.
 */
namespace ValueWithUnitLib.Relative
{
    public class FtH2O: RelativeValueWithUnit
    {
        public FtH2O(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.FtH2O)
        {
        }

        public static explicit operator FtH2O(double value)
        {
            return new FtH2O(value);
        }

        public static implicit operator FtH2O(Pascal value)
        {
            // Dividing by the same factor makes the two casts inverses up to floating-point error.
            return new FtH2O(((double)value / 2989.0669));
        }

        public static implicit operator Pascal(FtH2O value)
        {
            return new Pascal((double)value * 2989.0669);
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
