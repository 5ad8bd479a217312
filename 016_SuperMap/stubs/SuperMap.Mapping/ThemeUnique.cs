// Stand-in for the engine's SuperMap.Mapping.ThemeUnique: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public class ThemeUnique : Theme
    {
        public int IndexOf(global::SuperMap.Mapping.ThemeUniqueItem p0) { return default; }
        public string GetUnique(int p0) { return default; }
        public void SetUnique(int p0, string p1) { }
        public bool GetVisible(int p0) { return default; }
        public void SetVisible(int p0, bool p1) { }
        public string GetCaption(int p0) { return default; }
        public void SetCaption(int p0, string p1) { }
        public void SetStyle(int p0, global::SuperMap.Data.GeoStyle p1) { }
        public global::SuperMap.Data.GeoStyle GetStyle(int p0) { return default; }
    }
}
