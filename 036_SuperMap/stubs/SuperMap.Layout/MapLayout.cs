// Stand-in for the engine's SuperMap.Layout.MapLayout: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Layout
{
    public class MapLayout
    {
        public global::SuperMap.Data.Point2D Center { get; set; }
        public void Refresh() { }
        public Workspace Workspace { get; set; }
        public void ZoomToPaper() { }
        public LayoutElements Elements { get; } = new LayoutElements();
        public global::SuperMap.Data.Point2D LogicalToLayout(global::SuperMap.Data.Point2D p0) { return default; }
        public global::SuperMap.Data.Point2D LayoutToLogical(global::SuperMap.Data.Point2D p0) { return default; }
        public global::System.Drawing.Point LayoutToPixel(global::SuperMap.Data.Point2D p0) { return default; }
        public global::SuperMap.Data.Point2D PixelToLayout(global::System.Drawing.Point p0) { return default; }
        public bool IsModified { get; set; }
        public string Name { get; set; }
        public LayoutSelection Selection { get; } = new LayoutSelection();
        // The paper over a native layout that keeps nothing: its settings read back as defaults.
        public unsafe Paper Paper { get { return m_paper ?? (m_paper = new Paper((global::UGC.UGLayout*)NativeObject.New())); } }
        private Paper m_paper;
        // Raised by the layout after it draws; with no native engine behind it, the stand-in never draws.
        public event global::SuperMap.UI.MapLayoutDrawnEventHandler Drawn;
    }
}
