// Stand-in for the engine's SuperMap.Realspace.Feature3Ds: plain, only the members that callers use;
// the features and groups it holds are kept, KML files are neither read nor written.
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Feature3Ds
    {
        private readonly List<object> m_items = new List<object>();

        public string Name { get; set; }

        public int Count { get { return m_items.Count; } }

        // A feature or a group, in the order they were added.
        public object this[int index] { get { return m_items[index]; } }

        public Feature3D Add(Feature3D feature)
        {
            m_items.Add(feature);
            return feature;
        }

        public Feature3Ds Insert(int index, Feature3Ds group)
        {
            m_items.Insert(index, group);
            return group;
        }

        public bool Remove(int index)
        {
            m_items.RemoveAt(index);
            return true;
        }

        public void Clear()
        {
            m_items.Clear();
        }

        /// <summary>
        /// The feature of the given ID among the features and, with AllFeatures, the groups' features.
        /// </summary>
        public Feature3D FindFeature(int id, Feature3DSearchOption option)
        {
            foreach (object item in m_items)
            {
                Feature3D feature = item is Feature3Ds ? (item as Feature3Ds).FindFeature(id, option) : item as Feature3D;
                if (feature != null && feature.ID == id)
                {
                    return feature;
                }
            }
            return null;
        }

        // The features of the given name, the groups' included (part 043's dynamic viewshed finds its model by name).
        public Feature3D[] FindFeature(string name, Feature3DSearchOption option)
        {
            List<Feature3D> found = new List<Feature3D>();
            foreach (object item in m_items)
            {
                if (item is Feature3Ds) found.AddRange((item as Feature3Ds).FindFeature(name, option));
                else if (item is Feature3D && (item as Feature3D).Name == name) found.Add(item as Feature3D);
            }
            return found.ToArray();
        }

        // Writing KML needs the 3D engine: the stand-in writes no file.
        public bool ToKMLFile(string fileName)
        {
            return false;
        }

        public Feature3D Insert(int index, Feature3D feature)
        {
            m_items.Insert(index, feature);
            return feature;
        }

        public bool Remove(Feature3D feature)
        {
            return m_items.Remove(feature);
        }

        public bool Remove(Feature3Ds group)
        {
            return m_items.Remove(group);
        }

        // KML text needs the 3D engine: the stand-in writes none and reads nothing from it.
        public string ToKML()
        {
            return string.Empty;
        }

        public bool FromKML(string kml)
        {
            return false;
        }
        public Feature3D Add(Geometry3D geometry) { Feature3D feature = new Feature3D { Geometry = geometry }; m_items.Add(feature); return feature; }
            public bool RemoveAt(int index) { return Remove(index); }
        public bool IsVisible { get; set; }
}
}
