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
    }
}
