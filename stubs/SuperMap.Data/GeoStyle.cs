// Stand-in for the engine's SuperMap.Data.GeoStyle: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoStyle
    {
        internal static global::SuperMap.Data.GeoStyle CreateObjectsManagedInstance() { return new global::SuperMap.Data.GeoStyle(); }
        // Takes over every value of the given style.
        public void Reset(global::SuperMap.Data.GeoStyle style)
        {
            if (style == null)
            {
                throw new ArgumentNullException("style", RS.GetString(RS.ArgumentIsNull));
            }
            LineWidth = style.LineWidth;
            LineSymbolID = style.LineSymbolID;
            MarkerSymbolID = style.MarkerSymbolID;
            FillSymbolID = style.FillSymbolID;
        }
        internal IntPtr ugcHandle { get; set; }
        internal void ClearHandle() { }
        public double LineWidth { get; set; }
        public int LineSymbolID { get; set; }
        public int MarkerSymbolID { get; set; }
        public int FillSymbolID { get; set; }
        public global::System.Drawing.Color FillForeColor { get; set; }
        public global::System.Drawing.Color LineColor { get; set; }
        public int FillOpaqueRate { get; set; }
        public Size2D MarkerSize { get; set; }
        public double MarkerAngle { get; set; }
    }
}
