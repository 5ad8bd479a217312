// Stand-in for the members of SuperMap.Mapping.ThemeGraph that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ThemeGraph
    {
        internal void InitializeManagedFields() { }
        internal void CalculateExtremum(global::SuperMap.Data.Dataset p0, global::SuperMap.Data.JoinItems p1, global::SuperMap.Data.LinkItems p2) { }
        internal void ReleaseNative() { }
        public string OffsetX { get; set; }
        public string OffsetY { get; set; }
        public bool IsFlowEnabled { get; set; }
        public bool IsOverlapAvoided { get; set; }
        internal void raise_ThemeReseted(global::SuperMap.Mapping.ThemeGraph p0, global::System.EventArgs p1) { }
    }
}
