/*
 * Names the single-bit masks of a 16-bit word, BIT0 = 0x0001 through BITF = 0x8000, each double
 * the one before; the hex digit in a name is the bit position, so BITA is bit 10, 0x0400.
 */
namespace Li24HartCommandsLib {
    public static class DefinitionsOfBitNames {
        public const ushort BIT0 = 0x0001;
        public const ushort BIT1 = 0x0002;
        public const ushort BIT2 = 0x0004;
        public const ushort BIT3 = 0x0008;
        public const ushort BIT4 = 0x0010;
        public const ushort BIT5 = 0x0020;
        public const ushort BIT6 = 0x0040;
        public const ushort BIT7 = 0x0080;
        public const ushort BIT8 = 0x0100;
        public const ushort BIT9 = 0x0200;
        public const ushort BITA = 0x0400;
        public const ushort BITB = 0x0800;
        public const ushort BITC = 0x1000;
        public const ushort BITD = 0x2000;
        public const ushort BITE = 0x4000;
        public const ushort BITF = 0x8000;
    }
}
