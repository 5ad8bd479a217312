// Stand-in for the engine's SuperMap.Data.EncodeTypeConvertor: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    internal class EncodeTypeConvertor
    {
        internal static global::SuperMap.Data.EncodeType ToEncodeType(int p0) { return (global::SuperMap.Data.EncodeType)p0; }
        internal static int ToCodecType(global::SuperMap.Data.EncodeType p0) { return (int)p0; }
    }
}
