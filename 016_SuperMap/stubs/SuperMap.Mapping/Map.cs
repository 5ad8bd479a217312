// Stand-in for the members of SuperMap.Mapping.Map that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class Map
    {
        internal void Close(bool p0) { }
        internal void InitializeMap(global::SuperMap.Data.Workspace p0, global::SuperMap.UI.MapControl p1) { }
        // Binds the map to its workspace and builds the wrappers of its layer collections over the native map.
        private void Reset(global::SuperMap.Data.Workspace workspace)
        {
            m_workspace = workspace;
            m_layers = new Layers(this);
            m_dynamicLayers = new DynamicLayers(this);
        }
        internal unsafe global::System.Drawing.Size GetMapClientSize(global::UGC.UGMap* p0) { return default; }
        internal void DisposeSelf() { }
        public void ViewEntire() { }
        public string ToXML() { return default; }
        internal void SetClientSize(global::System.Drawing.Size p0) { }
        public bool FromXML(string p0, global::SuperMap.Data.WorkspaceVersion p1) { return default; }
        public bool EnsureVisible(global::SuperMap.Mapping.Layer p0, double p1) { return default; }
        public bool EnsureVisible(global::SuperMap.Data.Recordset p0, double p1) { return default; }
        public bool EnsureVisible(global::SuperMap.Data.Geometry p0, double p1) { return default; }
        private partial class InternalGridSetting
        {
            public double HorizontalSpacing { get; set; }
            public double VerticalSpacing { get; set; }
        }
    }
}
