// Stand-in for the members of SuperMap.Mapping.Layer that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class Layer
    {
        public string Name { get; set; }
        internal unsafe Layer(global::UGC.UGLayer* pUGLayer, global::SuperMap.Mapping.Layers layers, global::SuperMap.Data.Dataset dataset) : this(pUGLayer, layers)
        {
            this.m_dataset = dataset;
        }
        internal void ReleaseCore() { }
        public static global::SuperMap.Mapping.Layer CreateLayer(global::SuperMap.Data.Dataset p0, global::SuperMap.Mapping.LayerSetting p1) { return default; }
        internal void RegisterThememDrawingCallBack() { }
        internal void UnregisterThemeDrawingCallBack() { }
        internal global::SuperMap.Data.Geometry[] ThemeSymbolsToGeometrys(global::SuperMap.Data.Recordset p0) { return default; }
        public string Caption { get; set; }
        // Finding the objects under a point needs the engine: the stand-in finds none.
        public Selection HitTest(global::SuperMap.Data.Point2D point, double tolerance) { return null; }
    }
}
