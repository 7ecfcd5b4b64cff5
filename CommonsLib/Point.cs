namespace CommonsLib
{
    /// <summary>A point of a linearisation or output table.</summary>
    public struct Point
    {
        public Point(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }

        public float Y { get; set; }

        /// <summary>
        /// True when both coordinates are equal after rounding to <paramref name="decimals"/>
        /// decimal places (0.123 and 0.124 are equal to two places).
        /// </summary>
        public bool Equals(Point other, int decimals)
        {
            return System.Math.Round(X, decimals) == System.Math.Round(other.X, decimals)
                && System.Math.Round(Y, decimals) == System.Math.Round(other.Y, decimals);
        }
    }
}
