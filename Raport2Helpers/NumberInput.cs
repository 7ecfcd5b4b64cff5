using System.Globalization;

namespace Raport2
{
    /// <summary>
    /// Reads numbers the user typed into a text box. Values are shown in the current culture
    /// (a comma in Polish) or with a dot (invariant), so both are taken as the decimal separator.
    /// Surrounding blanks are ignored; group separators are not accepted.
    /// </summary>
    internal static class NumberInput
    {
        internal static string Normalize(string text)
        {
            return text == null ? null : text.Trim().Replace(',', '.');
        }

        internal static bool TryParse(string text, out double result)
        {
            if (double.TryParse(Normalize(text), NumberStyles.Float, CultureInfo.InvariantCulture, out result)
                && !double.IsNaN(result) && !double.IsInfinity(result))
                return true;
            result = 0;
            return false;
        }
    }

    public static class Float
    {
        /// <summary>
        /// Parses a decimal number typed by the user ("12.5", "12,5", "-3", "1e-3"). On failure
        /// <paramref name="result"/> is 0 and false is returned; a value outside the float range
        /// fails too.
        /// </summary>
        public static bool TryParse(string text, out float result)
        {
            double value;
            if (NumberInput.TryParse(text, out value) && System.Math.Abs(value) <= float.MaxValue)
            {
                result = (float)value;
                return true;
            }
            result = 0;
            return false;
        }
    }

    public static class Double
    {
        /// <summary>
        /// Parses a decimal number typed by the user ("12.5", "12,5", "-3", "1e-3"). On failure
        /// <paramref name="result"/> is 0 and false is returned.
        /// </summary>
        public static bool TryParse(string text, out double result)
        {
            return NumberInput.TryParse(text, out result);
        }
    }

    public static class Byte
    {
        /// <summary>
        /// Parses a whole number 0..255 (blanks around it allowed). On failure
        /// <paramref name="result"/> is 0 and false is returned.
        /// </summary>
        public static bool TryParse(string text, out byte result)
        {
            return byte.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
        }
    }

    public static class UInt32
    {
        /// <summary>
        /// Parses a whole number 0..4294967295 (blanks around it allowed; negative text fails). On
        /// failure <paramref name="result"/> is 0 and false is returned.
        /// </summary>
        public static bool TryParse(string text, out uint result)
        {
            return uint.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
        }
    }

    public static class Boolean
    {
        /// <summary>
        /// Parses "True"/"False" in any letter case, as written by bool.ToString() into settings.
        /// On failure <paramref name="result"/> is false and false is returned.
        /// </summary>
        public static bool TryParse(string text, out bool result)
        {
            return bool.TryParse(text, out result);
        }
    }
}
