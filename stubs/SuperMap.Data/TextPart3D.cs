// Stand-in for the engine's SuperMap.Data.TextPart3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class TextPart3D
    {
        public global::SuperMap.Data.Point3D AnchorPoint { get; set; }
        public string Text { get; set; }
        public object X { get; set; }
        public object Y { get; set; }
        public object Z { get; set; }
    }
}
