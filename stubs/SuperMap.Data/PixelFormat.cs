// Stand-in for the engine's SuperMap.Data.PixelFormat: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum PixelFormat
    {
        UBit1,
        UBit4,
        UBit8,
        UBit16,
        UBit32,
        RGB,
        RGBA,
        Bit8,
        Bit16,
        Bit32,
        Bit64,
        Single,
        Double,
        BIT4,
        DOUBLE = Double,
        SINGLE = Single,
        UBIT1 = UBit1,
        UBIT4 = UBit4,
        BIT1 = UBit1,
        BIT8 = Bit8,
        BIT16 = Bit16,
        BIT32 = Bit32
    }
}
