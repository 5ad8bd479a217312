// Stand-in for the engine's SuperMap.Data.SymbolMarkerType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    /// <summary>
    /// Whether a marker symbol is drawn from strokes (vector) or from a picture (raster).
    /// </summary>
    public enum SymbolMarkerType
    {
        Vector,
        Raster
    }
}
