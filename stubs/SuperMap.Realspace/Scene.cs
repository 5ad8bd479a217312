// Stand-in for the engine's SuperMap.Realspace.Scene: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class Scene
    {
        public global::SuperMap.Realspace.Camera Camera { get; set; }
        public void Fly(global::SuperMap.Realspace.Camera p0, int p1) { }
        public void EnsureVisible(object p0, int p1) { }
        public void Fly(global::SuperMap.Realspace.Camera p0) { }
        public void EnsureVisible(object p0) { }
        public global::System.Drawing.Point GlobeToPixel(global::SuperMap.Data.Point3D p0) { return default; }
        public global::SuperMap.Data.Point3D PixelToGlobe(global::System.Drawing.Point p0) { return default; }
        public TrackingLayer3D TrackingLayer { get; set; }
        public void Refresh() { }
        public global::SuperMap.Data.Point3D PixelToGlobe(global::System.Drawing.Point p0, global::SuperMap.Realspace.PixelToGlobeMode p1) { return default; }
        public GlobalImage GlobalImage { get; set; }
        public string Name { get; set; }
    }
}
