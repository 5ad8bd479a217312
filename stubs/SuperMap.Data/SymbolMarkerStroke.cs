// Stand-in for the engine's SuperMap.Data.SymbolMarkerStroke: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SymbolMarkerStroke
    {
        public StrokeType Type { get; set; }
    }
}
