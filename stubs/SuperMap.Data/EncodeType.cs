// Stand-in for the engine's SuperMap.Data.EncodeType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum EncodeType
    {
        None,
        Byte,
        Int16,
        Int24,
        Int32,
        DCT,
        SGL,
        LZW,
        PNG,
        Compound,
    }
}
