// Stand-in for the engine's SuperMap.Data.PixelFormatConvertor: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    internal class PixelFormatConvertor
    {
        internal static global::SuperMap.Data.PixelFormat ToPixelFormat(int p0) { return (global::SuperMap.Data.PixelFormat)p0; }
    }
}
