/*
 * An immutable major.minor pair of bytes, ordered by major and then minor, so 1.10 sorts after
 * 1.9. It parses from and prints as "major.minor" and overloads the equality and comparison
 * operators on top of CompareTo.
 */
using System;

namespace Hart.MpcSpecific.Mpc5
{
    public class Revision : IComparable<Revision>
    {
        public Revision():this(0, 0)
        { }

        public Revision(byte major, byte minor)
        {
            Major = major;
            Minor = minor;
        }

        public byte Major { get; }
        public byte Minor { get; }


        public static Revision Parse(string value)
        {
            // Text without a dot is rejected. Parts after a second dot are ignored, and each used
            // part must parse as a byte or byte.Parse throws, as with "3." or "300.1".
            if (!value.Contains("."))
                throw new ArgumentException("Invalid format");
            var tmp = value.Split('.');
            var major = byte.Parse(tmp[0]);
            var minor = byte.Parse(tmp[1]);
            return new Revision(major, minor);
        }

        public override string ToString()
        {
            return $"{Major}.{Minor}";
        }

        public override bool Equals(object obj)
        {
            var rev = obj as Revision;
            return !ReferenceEquals(rev, null) && (Major == rev.Major && Minor == rev.Minor);
        }

        public override int GetHashCode()
        {
            // XOR of the two bytes, so equal revisions share a hash; 1.2 and 2.1 also share one.
            return Major ^ Minor;
        }

        public int CompareTo(Revision other)
        {
            // other is dereferenced, so a null argument throws.
            if(Major != other.Major)
                return Major.CompareTo(other.Major);
            return Minor.CompareTo(other.Minor);
        }

        internal byte[] GetBytes()
        {
            // Minor comes first and major second, so 3.7 becomes {7, 3}.
            return new[] {Minor, Major};
        }

        public static bool operator ==(Revision a, Revision b)
        {
            // A null left operand gives null == 0, which is false, even when both sides are null.
            // A null right operand throws in CompareTo.
            return (a?.CompareTo(b) == 0);
        }

        public static bool operator !=(Revision a, Revision b)
        {
            // A null left operand gives null != 0, which is true.
            return (a?.CompareTo(b) != 0);
        }
        public static bool operator <=(Revision a, Revision b)
        {
            // A null left operand gives false.
            return (a?.CompareTo(b) <= 0);
        }

        public static bool operator >=(Revision a, Revision b)
        {
            // These dereference a directly, so unlike ==, != and <=, a null left operand throws.
            return a.CompareTo(b) >= 0;
        }

        public static bool operator <(Revision a, Revision b)
        {
            return a.CompareTo(b) < 0;
        }

        public static bool operator >(Revision a, Revision b)
        {
            return a.CompareTo(b) > 0;
        }
    }
}
