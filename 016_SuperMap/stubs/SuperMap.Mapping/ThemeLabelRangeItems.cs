// Stand-in for the members of SuperMap.Mapping.ThemeLabelRangeItems that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeLabelRangeItems
    {
        public string GetCaption(int p0) { return default; }
        public void SetCaption(int p0, string p1) { }
        public void SetStyle(int p0, global::SuperMap.Data.TextStyle p1) { }
        internal bool IsDisposed { get { return m_pUGThemeLabel == null; } }
        public bool AddToHead(global::SuperMap.Mapping.ThemeLabelRangeItem p0, bool p1) { return default; }
        public bool AddToTail(global::SuperMap.Mapping.ThemeLabelRangeItem p0, bool p1) { return default; }
        public global::SuperMap.Data.TextStyle GetStyle(int p0) { return default; }
    }
}
