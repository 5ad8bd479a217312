// Stand-in for the engine's SuperMap.Data.SymbolMarker: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolMarker : Symbol
    {
        public int Count { get; set; }
        public SymbolMarkerStroke this[int index] { get { return null; } }
    }
}
