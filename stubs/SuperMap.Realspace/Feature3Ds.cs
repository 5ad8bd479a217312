// Stand-in for the engine's SuperMap.Realspace.Feature3Ds: the features of a KML layer, holding what is added.
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Feature3Ds
    {
        private readonly List<Feature3D> m_features = new List<Feature3D>();
        public int Count { get { return m_features.Count; } }
        public Feature3D Add(Geometry3D geometry) { Feature3D feature = new Feature3D { Geometry = geometry }; m_features.Add(feature); return feature; }
        public Feature3D Add(Feature3D feature) { m_features.Add(feature); return feature; }
        public void Insert(int index, Feature3D feature) { m_features.Insert(index, feature); }
        public void Clear() { m_features.Clear(); }
        // Writing KML needs the engine's KML writer: the stand-in writes no file.
        public bool ToKMLFile(string fileName) { return false; }
    }
}
