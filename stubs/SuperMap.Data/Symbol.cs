// Stand-in for the engine's SuperMap.Data.Symbol: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Symbol
    {
        public SymbolType Type { get; set; }
        public int ID { get; set; }
        // A symbol not given a name has an empty one.
        public string Name { get; set; } = string.Empty;
        public SymbolLibrary Library { get; set; }
        // Gives the symbol another ID; the stand-in has no library index to update, whatever the flag.
        public bool SetID(int id, bool updateReferences) { ID = id; return true; }
        // Drawing a symbol needs the engine: the stand-in draws nothing.
        public bool Draw(global::System.Drawing.Bitmap bitmap, Geometry geometry) { return false; }
        // Drawing a symbol along points needs the engine: the stand-in draws nothing.
        public bool Draw(global::System.Drawing.Bitmap bitmap, Point2Ds points, GeoStyle style) { return false; }
        public bool Draw(global::System.Drawing.Graphics graphics, Point2Ds points, GeoStyle style) { return false; }
    }
}
