/*
 * Checks how _24BitUInt reads three bytes at an offset and numbers its bits, and how
 * Converters.GetFlagsIndices lists the set ones.
 */
using CommonsLib;
using ConvertersLib;
using Xunit;

namespace BaseLibraries.Tests
{
    public class BitUIntTests
    {
        /// <summary>Command 48 hands the three bytes of a 24-bit field, most significant first.</summary>
        [Fact]
        public void ReadsThreeBytesMostSignificantFirst_AndNamesItsBits()
        {
            // Offset 1 skips 0xFF, so 80 00 05 gives 0x800005; bits 0, 2 and 23 are set and are
            // listed one-based as 1, 3, 24, while a zero value gives an empty string.
            var value = new _24BitUInt(new byte[] { 0xFF, 0x80, 0x00, 0x05 }, 1);

            Assert.Equal(0x800005u, (uint)value);
            Assert.True(value[0]);
            Assert.False(value[1]);
            Assert.True(value[23]);
            Assert.Equal("1, 3, 24", Converters.GetFlagsIndices(value));
            Assert.Equal(string.Empty, Converters.GetFlagsIndices(new _24BitUInt()));
        }
    }
}
