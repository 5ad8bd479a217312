// Stand-in for the members of SuperMap.Mapping.ThemeGraph that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeGraph
    {
        // Builds the item wrappers over the native graph's items and the graph's styles.
        private void InitializeManagedFields()
        {
            this.m_itemsList = new global::System.Collections.Generic.List<ThemeGraphItem>();
            this.ResetItems();
            this.m_leaderLineStyle = GeoStyle.CreateObjectsManagedInstance();
            this.m_axesTextStyle = TextStyle.CreateObjectsManagedInstance();
            this.m_graphTextStyle = TextStyle.CreateObjectsManagedInstance();
        }
        internal void CalculateExtremum(global::SuperMap.Data.Dataset p0, global::SuperMap.Data.JoinItems p1, global::SuperMap.Data.LinkItems p2) { }
        internal void ReleaseNative() { }
        public string OffsetX { get; set; }
        public string OffsetY { get; set; }
        public bool IsFlowEnabled { get; set; }
        public bool IsOverlapAvoided { get; set; }
        internal void raise_ThemeReseted(global::SuperMap.Mapping.ThemeGraph p0, global::System.EventArgs p1) { }
        // A new theme has a native graph theme of its own, which knows its type.
        public ThemeGraph() : this((global::UGC.UGThemeGraph*)NativeObject.New(), true) { *(global::UGC.UGTheme.UGThemeType*)m_pUGTheme = global::UGC.UGTheme.UGThemeType.Graph; }
        public ThemeGraph(global::SuperMap.Mapping.ThemeGraph p0) : this() { CopySettings(p0); }
        public int Add(global::SuperMap.Mapping.ThemeGraphItem p0) { return -1; }
        public bool Insert(int p0, global::SuperMap.Mapping.ThemeGraphItem p1) { return false; }
        // The extremes of the item expressions need the engine: none is found.
        public bool CalculateExtremum(global::SuperMap.Data.Dataset p0, global::SuperMap.Data.JoinItems p1) { return false; }
    }
}
