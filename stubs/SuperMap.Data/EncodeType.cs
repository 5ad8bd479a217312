// Stand-in for the engine's SuperMap.Data.EncodeType: the compression kinds that callers name.
using System;

namespace SuperMap.Data
{
    public enum EncodeType
    {
        None = 0,
        Byte = 1,
        Int16 = 2,
        Int24 = 3,
        Int32 = 4,
        DCT = 5,
        SGL = 6,
        LZW = 7,
        PNG = 8,
        Compound = 9,
    }
}
