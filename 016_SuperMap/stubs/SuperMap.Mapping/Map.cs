// Stand-in for the members of SuperMap.Mapping.Map that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class Map
    {
        public void Close(bool p0) { }
        internal void InitializeMap(global::SuperMap.Data.Workspace p0, global::SuperMap.UI.MapControl p1) { }
        public void Reset(global::SuperMap.Data.Workspace p0) { }
        internal unsafe global::System.Drawing.Size GetMapClientSize(global::UGC.UGMap* p0) { return default; }
        public void DisposeSelf() { }
        public void ViewEntire() { }
        public string ToXML() { return default; }
        public void SetClientSize(global::System.Drawing.Size p0) { }
        public bool FromXML(string p0, global::SuperMap.Data.WorkspaceVersion p1) { return default; }
        public bool EnsureVisible(global::SuperMap.Mapping.Layer p0, double p1) { return default; }
        public bool EnsureVisible(global::SuperMap.Data.Recordset p0, double p1) { return default; }
        public bool EnsureVisible(global::SuperMap.Data.Geometry p0, double p1) { return default; }
        private partial class InternalGridSetting
        {
            public double HorizontalSpacing { get; set; }
            public double VerticalSpacing { get; set; }
        }
        public global::SuperMap.Data.Point2D LogicalToMap(global::SuperMap.Data.Point2D p0) { return default; }
        public global::SuperMap.Data.Point2D MapToLogical(global::SuperMap.Data.Point2D p0) { return default; }
        public global::System.Drawing.Point MapToPixel(global::SuperMap.Data.Point2D p0) { return default; }
        public global::SuperMap.Data.Point2D PixelToMap(global::System.Drawing.Point p0) { return default; }
        public global::SuperMap.Data.Point2D Center { get; set; }
        public global::SuperMap.Data.Rectangle2D ViewBounds { get; set; }
        public string Name { get; set; }
    }
}
