// Stand-in for the engine's SuperMap.Data.SymbolMarker: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolMarker : Symbol
    {
        public int Count { get; set; }
        public SymbolMarkerStroke this[int index] { get { return null; } }
        // Turning a geometry into marker strokes needs the engine: the stand-in makes none.
        public bool FromGeometry(GeoCompound geometry, Rectangle2D bounds) { return false; }
        public Point2D BasePoint { get; set; }
    }
}
