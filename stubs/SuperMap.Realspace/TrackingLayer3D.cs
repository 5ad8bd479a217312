// Stand-in for the engine's SuperMap.Realspace.TrackingLayer3D: the geometries added to a scene's tracking layer, each under its tag, kept in order.
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class TrackingLayer3D
    {
        private readonly List<global::SuperMap.Data.Geometry> m_geometries = new List<global::SuperMap.Data.Geometry>();
        private readonly List<string> m_tags = new List<string>();

        // The index of the first geometry under the tag, or -1.
        public int IndexOf(string p0) { return m_tags.IndexOf(p0); }
        // The geometry goes last; its index is answered.
        public int Add(global::SuperMap.Data.Geometry p0, string p1) { m_geometries.Add(p0); m_tags.Add(p1); return m_geometries.Count - 1; }
        public void Set(int p0, global::SuperMap.Data.Geometry p1) { m_geometries[p0] = p1; }
        // An index outside the layer (as IndexOf's -1) removes nothing.
        public void Remove(int p0) { if (p0 >= 0 && p0 < m_geometries.Count) { m_geometries.RemoveAt(p0); m_tags.RemoveAt(p0); } }
        public void Add(global::SuperMap.Data.GeoText3D p0, string p1) { Add((global::SuperMap.Data.Geometry)p0, p1); }
        public void Add(global::SuperMap.Data.GeoLine3D p0, string p1) { Add((global::SuperMap.Data.Geometry)p0, p1); }
        public void Add(global::SuperMap.Data.GeoPoint3D p0, string p1) { Add((global::SuperMap.Data.Geometry)p0, p1); }
        public void Add(global::SuperMap.Data.GeoRegion3D p0, string p1) { Add((global::SuperMap.Data.Geometry)p0, p1); }
        public void Clear() { m_geometries.Clear(); m_tags.Clear(); }
        public int Count { get { return m_geometries.Count; } }
        public global::SuperMap.Data.Geometry Get(int index) { return m_geometries[index]; }
        public string GetTag(int index) { return m_tags[index]; }
        public void SetTag(int index, string tag) { m_tags[index] = tag; }
    }
}
