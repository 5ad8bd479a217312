// Stand-in for the engine's SuperMap.Data.TextPart: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class TextPart
    {
        public TextPart(string p0, object p1) { Text = p0; }
        public TextPart(string p0, global::SuperMap.Data.Point2D p1) { Text = p0; X = p1.X; Y = p1.Y; }
        public double X { get; set; }
        public double Y { get; set; }
        public string Text { get; set; }
        public double Rotation { get; set; }
        public TextPart() { }
    }
}
