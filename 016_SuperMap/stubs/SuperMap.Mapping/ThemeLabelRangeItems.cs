// Stand-in for the members of SuperMap.Mapping.ThemeLabelRangeItems that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeLabelRangeItems
    {
        internal string GetCaption(int p0) { return default; }
        internal void SetCaption(int p0, string p1) { }
        internal void SetStyle(int p0, global::SuperMap.Data.TextStyle p1) { }
        internal bool IsDisposed { get { return m_pUGThemeLabel == null; } }
        public bool AddToHead(global::SuperMap.Mapping.ThemeLabelRangeItem p0, bool p1) { return default; }
        public bool AddToTail(global::SuperMap.Mapping.ThemeLabelRangeItem p0, bool p1) { return default; }
        internal global::SuperMap.Data.TextStyle GetStyle(int p0) { return default; }
    }
}
