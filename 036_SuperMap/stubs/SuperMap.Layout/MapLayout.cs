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
    }
}
