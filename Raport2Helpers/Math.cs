using System;

namespace Raport2
{
    public static class Math
    {
        /// <summary>
        /// Rounds to <paramref name="decimals"/> places with halves going away from zero, on the
        /// value as it is written (1.0005f with 3 places gives 1.001, not the 1.000 that the binary
        /// value 1.00049996... would give).
        /// </summary>
        public static float RoundAwayFromZero(float value, int decimals)
        {
            if (float.IsNaN(value) || float.IsInfinity(value) || System.Math.Abs(value) >= 1e15f)
                return value;
            return (float)System.Math.Round((decimal)value, decimals, MidpointRounding.AwayFromZero);
        }

        public static double RoundAwayFromZero(double value, int decimals)
        {
            if (double.IsNaN(value) || double.IsInfinity(value) || System.Math.Abs(value) >= 1e15)
                return value;
            return (double)System.Math.Round((decimal)value, decimals, MidpointRounding.AwayFromZero);
        }
    }
}
