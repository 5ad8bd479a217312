// Stand-in for the members of SuperMap.Mapping.ThemeLabelUniqueItems that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeLabelUniqueItems
    {
        internal bool IsDisposed { get { return m_pUGThemeLabel == null; } }
        internal string GetCaption(int p0) { return default; }
        internal void SetCaption(int p0, string p1) { }
        internal void SetStyle(int p0, global::SuperMap.Data.TextStyle p1) { }
        internal string GetUnique(int p0) { return default; }
        internal void SetUnique(int p0, string p1) { }
        internal double GetOffsetX(int p0) { return default; }
        internal void SetOffsetX(int p0, double p1) { }
        internal double GetOffsetY(int p0) { return default; }
        internal void SetOffsetY(int p0, double p1) { }
        internal global::SuperMap.Data.TextStyle GetStyle(int p0) { return default; }
    }
}
