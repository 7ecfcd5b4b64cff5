/*
 * Millivolt unit whose BaseValue is its own number; UnitConverter reads voltage base values as
 * millivolts, so it routes the Volt target through this class.
 */
namespace ValueWithUnitLib.Relative
{
    public class MilliVolt : RelativeValueWithUnit
    {
        public MilliVolt(double value)
            : base(value, HartUniversalCommandsLib.UnitsCodes.mV)
        {
        }

        public static explicit operator MilliVolt(double value)
        {
            return new MilliVolt(value);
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
