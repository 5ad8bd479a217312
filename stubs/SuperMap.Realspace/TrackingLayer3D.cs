// Stand-in for the engine's SuperMap.Realspace.TrackingLayer3D: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class TrackingLayer3D
    {
        public int IndexOf(string p0) { return default; }
        // The index the geometry would take; the stand-in keeps none (-1), as its Count says.
        public int Add(global::SuperMap.Data.Geometry p0, string p1) { return -1; }
        public void Set(int p0, global::SuperMap.Data.Geometry p1) { }
        public void Remove(int p0) { }
        public void Add(global::SuperMap.Data.GeoText3D p0, string p1) { }
        public void Add(global::SuperMap.Data.GeoLine3D p0, string p1) { }
        public void Add(global::SuperMap.Data.GeoPoint3D p0, string p1) { }
        public void Add(global::SuperMap.Data.GeoRegion3D p0, string p1) { }
        public void Clear() { }
        // Like IndexOf, the stand-in keeps no geometry: it holds none.
        public int Count { get { return 0; } }
        public global::SuperMap.Data.Geometry Get(int index) { return null; }
        public string GetTag(int index) { return string.Empty; }
        // Like Set, the stand-in keeps no geometry, so there is no tag to change.
        public void SetTag(int index, string tag) { }
    }
}
