// Stand-in for the engine's SuperMap.Data.TextPart3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class TextPart3D
    {
        public global::SuperMap.Data.Point3D AnchorPoint { get; set; }
        public string Text { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public TextPart3D() { }
        public TextPart3D(string text, Point3D anchorPoint) { Text = text; AnchorPoint = anchorPoint; X = anchorPoint.X; Y = anchorPoint.Y; Z = anchorPoint.Z; }
    }
}
