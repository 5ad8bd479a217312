// Stand-in for the members of SuperMap.Mapping.ThemeLabelUniqueItems that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeLabelUniqueItems
    {
        internal bool IsDisposed { get { return m_pUGThemeLabel == null; } }
        public string GetCaption(int p0) { return default; }
        public void SetCaption(int p0, string p1) { }
        public void SetStyle(int p0, global::SuperMap.Data.TextStyle p1) { }
        public string GetUnique(int p0) { return default; }
        public void SetUnique(int p0, string p1) { }
        public double GetOffsetX(int p0) { return default; }
        public void SetOffsetX(int p0, double p1) { }
        public double GetOffsetY(int p0) { return default; }
        public void SetOffsetY(int p0, double p1) { }
        public global::SuperMap.Data.TextStyle GetStyle(int p0) { return default; }
    }
}
