// Stand-in for the engine's SuperMap.Data.TextPart: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class TextPart
    {
        public TextPart(string p0, object p1) { }
        public TextPart(string p0, global::SuperMap.Data.Point2D p1) { }
    }
}
