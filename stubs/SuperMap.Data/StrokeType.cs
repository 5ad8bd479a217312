// Stand-in for the engine's SuperMap.Data.StrokeType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum StrokeType
    {
        Bitmap,
        Icon,
        RasterMarker,
        VectorMarker,
    }
}
