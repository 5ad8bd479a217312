// Stand-in for the engine's SuperMap.Data.ColorSpaceType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum ColorSpaceType
    {
        RGB,
        CMY,
        YIQ,
        YUV,
        YCC,
        CMYK,
        RGBA,
        ARGB
    }
}
