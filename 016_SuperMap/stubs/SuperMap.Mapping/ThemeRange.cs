// Stand-in for the engine's SuperMap.Mapping.ThemeRange: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public class ThemeRange : Theme
    {
        public int IndexOf(global::SuperMap.Mapping.ThemeRangeItem p0) { return default; }
        public double GetStart(int p0) { return default; }
        public void SetStart(int p0, double p1) { }
        public double GetEnd(int p0) { return default; }
        public void SetEnd(int p0, double p1) { }
        public bool GetVisible(int p0) { return default; }
        public void SetVisible(int p0, bool p1) { }
        public string GetCaption(int p0) { return default; }
        public void SetCaption(int p0, string p1) { }
        public void SetStyle(int p0, global::SuperMap.Data.GeoStyle p1) { }
        public global::SuperMap.Data.GeoStyle GetStyle(int p0) { return default; }
    }
}
