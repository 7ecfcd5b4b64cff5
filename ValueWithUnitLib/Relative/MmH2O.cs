/*
 * Holds a pressure in millimetres of water, converts it to and from Pascal by 9.80665, and reports
 * it in pascals through BaseValue.
 */
namespace ValueWithUnitLib.Relative
{
    /// <summary>
    /// Pressure in millimetres of water. Its base unit is Pa.
    /// </summary>
    public class MmH2O : RelativeValueWithUnit
    {
        public MmH2O(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.mmH2O)
        {
        }

        public static explicit operator MmH2O(double value)
        {
            return new MmH2O(value);
        }

        public static implicit operator MmH2O(Pascal value)
        {
            // 1 mmH2O is 9.80665 Pa.
            return new MmH2O(((double)value / 9.80665));
        }

        public static implicit operator Pascal(MmH2O value)
        {
            // Mirrors the division above, so 10 mmH2O becomes 98.0665 Pa.
            return new Pascal((double)value * 9.80665);
        }

        public override double BaseValue
        {
            get
            {
                // The Pascal result is returned as a double, so 2 mmH2O gives 19.6133.
                return (Pascal)this;
            }
        }
    }
}
