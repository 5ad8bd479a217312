// Stand-in for the members of SuperMap.Mapping.Layer that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class Layer
    {
        public string Name { get; set; }
        public GeoRegion ClipRegion { get; set; }
        public string Description { get; set; }
        internal unsafe Layer(global::UGC.UGLayer* pUGLayer, global::SuperMap.Mapping.Layers layers, global::SuperMap.Data.Dataset dataset) : this(pUGLayer, layers)
        {
            this.m_dataset = dataset;
            // The engine gives a layer over a vector dataset the vector setting its style is read from.
            this.m_layerSetting = dataset is global::SuperMap.Data.DatasetVector ? new LayerSettingVector() : null;
            // A layer starts with an empty selection of its dataset, and a display filter that joins no table.
            this.m_selection = new Selection { Dataset = dataset };
            this.m_queryParameter = new QueryParameter();
        }
        // The theme the layer was added with, which the native layer keeps and Theme.CreateInstance gives.
        internal global::SuperMap.Mapping.Theme AddedTheme { get; set; }
        internal void ReleaseCore() { }
        public static global::SuperMap.Mapping.Layer CreateLayer(global::SuperMap.Data.Dataset p0, global::SuperMap.Mapping.LayerSetting p1) { return default; }
        internal void RegisterThememDrawingCallBack() { }
        internal void UnregisterThemeDrawingCallBack() { }
        internal global::SuperMap.Data.Geometry[] ThemeSymbolsToGeometrys(global::SuperMap.Data.Recordset p0) { return default; }
        // The caption is the layer's name until one is given.
        private string m_caption;
        public string Caption { get { return m_caption ?? Name; } set { m_caption = value; } }
        public int OpaqueRate { get; set; } = 100;
        // Hit testing needs the engine's geometry: nothing is hit.
        public global::SuperMap.Mapping.Selection HitTest(global::SuperMap.Data.Point2D p0, double p1) { return null; }
        public global::SuperMap.Data.Rectangle2D Bounds { get { return Dataset == null ? new global::SuperMap.Data.Rectangle2D() : Dataset.Bounds; } }
        public string RepresentationField { get; set; }
        public bool FromXML(string p0) { return false; }
        public string ToXML() { return string.Empty; }
        public global::SuperMap.Data.DatasetVector ThemeToDatasetVector(global::SuperMap.Data.Datasource p0, string p1) { return null; }
        public global::SuperMap.Data.JoinItems GetJoinItems() { return DisplayFilter == null ? new global::SuperMap.Data.JoinItems() : DisplayFilter.JoinItems; }
        // Hit testing labels needs the engine: nothing is hit and no label is found.
        public bool HitTest(global::SuperMap.Data.Point2D p0, double p1, ref System.Collections.Generic.List<global::SuperMap.Data.GeoText> p2) { return false; }
        // Finding the objects under a point needs the engine: the stand-in finds none.
    }
}
