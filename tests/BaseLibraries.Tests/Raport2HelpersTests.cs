/*
 * Checks what Raport2's parse helpers accept as user input under different cultures: either
 * decimal separator, surrounding spaces and exponents are accepted. Anything that is not a finite
 * number fails and leaves zero behind. Whole numbers must fit their type, booleans must be the
 * words bool writes, and rounding sends halves of the decimal value away from zero.
 */
using System.Globalization;
using System.Threading;
using Xunit;

namespace BaseLibraries.Tests
{
    /// <summary>What the plug-ins' text boxes accept through the Raport2 helpers.</summary>
    public class Raport2HelpersTests
    {
        [Theory]
        [InlineData("12,5", 12.5f)]
        [InlineData(" 12.5 ", 12.5f)]
        [InlineData("-0,25", -0.25f)]
        [InlineData("1e-3", 0.001f)]
        public void Float_TakesCommaOrDotAsDecimalSeparator_InAnyCulture(string text, float expected)
        {
            // The thread culture is changed below, so it is saved here and restored in finally to
            // keep later tests on this thread unaffected.
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // pl-PL writes a comma as its decimal separator and en-US a dot, so every input is
                // parsed under both.
                foreach (var name in new[] { "pl-PL", "en-US" })
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
                    Assert.True(Raport2.Float.TryParse(text, out float value));
                    Assert.Equal(expected, value);
                    Assert.True(Raport2.Double.TryParse(text, out double d));
                    // The expected float is widened to double, for example 0.001f becomes
                    // 0.0010000000474…, so the comparison is made to 6 decimals only.
                    Assert.Equal(expected, d, 6);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Theory]
        [InlineData("")]
        [InlineData(null)]
        [InlineData("abc")]
        [InlineData("1.2.3")]
        [InlineData("1 000")]
        [InlineData("NaN")]
        [InlineData("1e40")]
        public void Float_RejectsWhatIsNotAFiniteNumber_AndLeavesZero(string text)
        {
            // Failure must also reset the out value to 0, not leave a partial result.
            Assert.False(Raport2.Float.TryParse(text, out float value));
            Assert.Equal(0f, value);
        }

        [Fact]
        public void WholeNumbers_KeepToTheirRange()
        {
            Assert.True(Raport2.Byte.TryParse(" 255 ", out byte b));
            Assert.Equal(255, b);
            // 256 is past byte's 255, and "1,5" is not a whole number even though Float would take
            // it.
            Assert.False(Raport2.Byte.TryParse("256", out b));
            Assert.False(Raport2.Byte.TryParse("1,5", out b));
            Assert.True(Raport2.UInt32.TryParse("4294967295", out uint u));
            Assert.Equal(uint.MaxValue, u);
            // An unsigned type refuses a minus sign and leaves 0.
            Assert.False(Raport2.UInt32.TryParse("-1", out u));
            Assert.Equal(0u, u);
        }

        [Fact]
        public void Boolean_ReadsWhatBoolToStringWrites()
        {
            Assert.True(Raport2.Boolean.TryParse("True", out bool value) && value);
            Assert.True(Raport2.Boolean.TryParse("false", out value) && !value);
            // Matching is case-insensitive ("false" passes), but digits such as "1" are not
            // booleans.
            Assert.False(Raport2.Boolean.TryParse("1", out value));
        }

        /// <summary>
        /// 1.0005f is stored as about 1.00049996, yet 1.001 is expected, so rounding works on the
        /// written decimal. 0.125 rounds to 0.13 and -2.5 to -3, not to even.
        /// </summary>
        [Theory]
        [InlineData(1.23456f, 3, 1.235f)]
        [InlineData(1.0005f, 3, 1.001f)]
        [InlineData(-2.5f, 0, -3f)]
        [InlineData(0.125f, 2, 0.13f)]
        public void RoundAwayFromZero_RoundsHalvesOfTheWrittenValueAway(float value, int decimals, float expected)
        {
            Assert.Equal(expected, Raport2.Math.RoundAwayFromZero(value, decimals));
        }
    }
}
