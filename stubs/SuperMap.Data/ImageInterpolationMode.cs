// Stand-in for the engine's SuperMap.Data.ImageInterpolationMode: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum ImageInterpolationMode
    {
    }
}
