// Stand-in for the engine's SuperMap.Data.GeoStyle3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoStyle3D
    {
        public object FillSymbolID { get; set; }
        public object LineSymbolID { get; set; }
        public object MarkerSymbolID { get; set; }
        public global::System.Drawing.Color MarkerColor { get; set; }
        public global::System.Drawing.Color LineColor { get; set; }
        public int LineWidth { get; set; }
        public global::System.Drawing.Color FillForeColor { get; set; }
        public object AltitudeMode { get; set; }
        public object Clone() { return default; }
    }
}
