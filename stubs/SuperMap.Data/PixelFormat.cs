// Stand-in for the engine's SuperMap.Data.PixelFormat: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum PixelFormat
    {
        RGB,
        RGBA,
        UBit1,
        UBit4,
        Bit8,
        UBit8,
        Bit16,
        UBit16,
        Bit32,
        UBit32,
        Bit64,
        Single,
        Double,
    }
}
