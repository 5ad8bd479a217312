// Stand-in for the engine's SuperMap.Data.ObjectsToolkit: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public static class ObjectsToolkit
    {
        /// <summary>
        /// A marker built of strokes is a vector marker; one without strokes is a picture.
        /// </summary>
        public static SymbolMarkerType GetSymbolMarkerType(SymbolMarker marker)
        {
            return marker != null && marker.Count > 0 ? SymbolMarkerType.Vector : SymbolMarkerType.Raster;
        }
    }
}
