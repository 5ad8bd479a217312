// Stand-in for the members of SuperMap.Mapping.Layer that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class Layer
    {
        public string Name { get; set; }
        internal unsafe Layer(global::UGC.UGLayer* p0, global::SuperMap.Mapping.Layers p1, global::SuperMap.Data.Dataset p2) { }
        public void ReleaseCore() { }
        public static global::SuperMap.Mapping.Layer CreateLayer(global::SuperMap.Data.Dataset p0, global::SuperMap.Mapping.LayerSetting p1) { return default; }
        public void RegisterThememDrawingCallBack() { }
        public void UnregisterThemeDrawingCallBack() { }
        public global::SuperMap.Data.Geometry[] ThemeSymbolsToGeometrys(global::SuperMap.Data.Recordset p0) { return default; }
    }
}
