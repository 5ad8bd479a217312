// Stand-in for the engine's SuperMap.Data.GeoStyle3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoStyle3D
    {
        public int FillSymbolID { get; set; }
        public int LineSymbolID { get; set; }
        public int MarkerSymbolID { get; set; }
        public global::System.Drawing.Color MarkerColor { get; set; }
        public global::System.Drawing.Color LineColor { get; set; }
        public int LineWidth { get; set; }
        public global::System.Drawing.Color FillForeColor { get; set; }
        public AltitudeMode AltitudeMode { get; set; }
        public GeoStyle3D Clone() { return (GeoStyle3D)MemberwiseClone(); }
        public double MarkerSize { get; set; }
    }
}
