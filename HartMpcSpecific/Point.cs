/*
 * An immutable float pair that sorts by X only and prints as invariant-culture "X;Y", for example
 * "1.5;2".
 */
using System.Globalization;

namespace Hart.MpcSpecific
{
    public struct Point : System.IComparable<Point>
    {
        public Point(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; }
        public float Y { get; }

        public override string ToString()
        {
            return X.ToString(CultureInfo.InvariantCulture) + ";" + Y.ToString(CultureInfo.InvariantCulture);
        }

        public int CompareTo(Point other)
        {
            // Y is ignored, so two points with equal X compare as 0 even when Equals returns
            // false.
            return X.CompareTo(other.X);
        }

        public override bool Equals(object obj)
        {
            // Anything that is not a boxed Point, including null, is unequal.
            if (ReferenceEquals(null, obj) || obj.GetType() != GetType())
            {
                return false;
            }
            var point = (Point) obj;
            if(X.Equals(point.X))
                return Y.Equals(point.Y);
            return false;
        }

        public override int GetHashCode()
        {
            // Uses X only, which still agrees with Equals because equal points always share X.
            return X.GetHashCode();
        }
    }
}
