namespace CommonsLib
{
    /// <summary>A 24-bit unsigned value (three bytes, most significant first) with access to its bits.</summary>
    public struct _24BitUInt
    {
        public _24BitUInt(byte[] data, int offset)
        {
            Value = (uint)((data[offset] << 16) | (data[offset + 1] << 8) | data[offset + 2]);
        }

        /// <summary>The value, 0 .. 0xFFFFFF.</summary>
        public uint Value { get; set; }

        /// <summary>Bit 0 .. 23 of the value.</summary>
        public bool this[int bit]
        {
            get { return (Value & (1u << bit)) != 0; }
            set { Value = value ? Value | (1u << bit) : Value & ~(1u << bit); }
        }

        public static explicit operator uint(_24BitUInt value)
        {
            return value.Value;
        }
    }
}
