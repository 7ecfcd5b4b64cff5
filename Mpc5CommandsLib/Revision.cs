namespace Mpc5CommandsLib
{
    using System;

    /// <summary>
    /// A class for representing the revision structure used by the MPC5 commands.
    /// </summary>
    public class Revision : IComparable<Revision>
    {
        private byte major;
        private byte minor;

        /// <summary>
        /// Constructs an instance of the Revision class. 
        /// </summary>
        /// <param name="major">The major field of the revision.</param>
        /// <param name="minor">The minor field of the revision.</param>
        public Revision(byte major, byte minor)
        {
            this.major = major;
            this.minor = minor;
        }

        /// <summary>
        /// Constructs an instance of the Revision class. 
        /// </summary>
        /// <remarks>
        /// THe major and minor fields are set to 0 by default.
        /// </remarks>
        public Revision()
        {
            major = 0;
            minor = 0;
        }

        public byte Major
        {
            get { return major; }
        }

        public byte Minor
        {
            get { return minor; }
        }

        /// <summary>
        /// Parses a string to revision object.
        /// </summary>
        /// <param name="value">The string to be parsed. Should be in the format of X.X where X is a byte value</param>
        /// <returns>The revision object parsed from given string.</returns>
        /// <exception cref="System.ArgumentException">Thrown when the given string is an invalid format.</exception>
        /// <exception cref="System.OverflowException">Thrown when one of the fields is out of byte bounds.</exception>
        public static Revision Parse(string value)
        {
            // With a dot present, Split gives at least two parts, so parts[1] exists. An empty
            // part, as in "5.", makes byte.Parse throw FormatException.
            if (!value.Contains("."))
            {
                throw new ArgumentException(StringRes.InvalidRevisionFormatExpectedFormatIsXXX);
            }

            var parts = value.Split('.');
            var major = byte.Parse(parts[0]);
            var minor = byte.Parse(parts[1]);

            return new Revision(major, minor);
        }

        internal byte[] GetBytes()
        {
            // Bytes go out minor first, then major, so revision 1.2 yields { 2, 1 }.
            return new[] { minor, major };
        }

        public override string ToString()
        {
            return string.Format(@"{0}.{1}", major, minor);
        }

        public override bool Equals(object obj)
        {
            if (obj is Revision)
            {
                var rev = obj as Revision;
                return this.major == rev.major && this.minor == rev.minor;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Equal revisions hash alike because only the two fields are used; different ones can
            // collide, as 1.2 and 2.1 both give 3.
            return (int)this.major ^ this.minor;
        }

        public int CompareTo(Revision other)
        {
            // Major decides the order, and minor counts only when the majors match, so 1.9 sorts
            // before 2.0.
            return this.major != other.major ? 
                this.major.CompareTo(other.major) : 
                this.minor.CompareTo(other.minor);
        }

        public static bool operator ==(Revision a, Revision b)
        {
            // This also covers two nulls, which count as equal; a single null returns false before
            // CompareTo is reached.
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return false;
            }
            return a.CompareTo(b) == 0;
        }

        public static bool operator !=(Revision a, Revision b)
        {
            // Built on == so null handling matches it.
            return !(a == b);
        }

        public static bool operator <=(Revision a, Revision b)
        {
            return a.CompareTo(b) <= 0;
        }

        public static bool operator >=(Revision a, Revision b)
        {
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
