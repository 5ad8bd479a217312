// Stand-in for the engine's SuperMap.Layout.LayoutElements: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Layout
{
    public class LayoutElements
    {
        // Re-reads the elements from the native layout: with none behind it there is nothing to re-read.
        public void Refresh() { }
        // The elements in the order added, and the one the cursor stands on (-1: none).
        private readonly System.Collections.Generic.List<Element> m_elements = new System.Collections.Generic.List<Element>();
        private int m_current = -1;
        private int m_nextID = 1;

        private class Element
        {
            public int ID;
            public Geometry Geometry;
            public string Tag;
        }

        public int Count { get { return m_elements.Count; } }

        // Adds a copy of the geometry as a new element and moves the cursor onto it.
        public bool AddNew(Geometry geometry)
        {
            if (geometry == null)
            {
                return false;
            }
            m_elements.Add(new Element { ID = m_nextID++, Geometry = geometry.Clone() });
            m_current = m_elements.Count - 1;
            return true;
        }

        // The IDs of the elements whose bounds meet the box, bottom first.
        internal System.Collections.Generic.List<int> Meeting(Rectangle2D box) { return m_elements.FindAll(e => box.HasIntersection(e.Geometry.Bounds)).ConvertAll(e => e.ID); }

        public int GetID() { return m_current < 0 ? -1 : m_elements[m_current].ID; }

        public bool SeekID(int id) { return Seek(m_elements.FindIndex(e => e.ID == id)); }

        public bool SeekTag(string tag) { return Seek(m_elements.FindIndex(e => e.Tag == tag)); }

        private bool Seek(int index)
        {
            if (index < 0)
            {
                return false;
            }
            m_current = index;
            return true;
        }

        public bool SetTagWithID(int id, string tag)
        {
            Element element = m_elements.Find(e => e.ID == id);
            if (element == null)
            {
                return false;
            }
            element.Tag = tag;
            return true;
        }

        // A copy of the current element's geometry with the element's ID, null when the cursor stands on none.
        public Geometry GetGeometry()
        {
            if (m_current < 0)
            {
                return null;
            }
            Geometry geometry = m_elements[m_current].Geometry.Clone();
            geometry.ID = m_elements[m_current].ID;
            return geometry;
        }

        public bool SetGeometry(Geometry geometry)
        {
            if (m_current < 0 || geometry == null)
            {
                return false;
            }
            m_elements[m_current].Geometry = geometry.Clone();
            return true;
        }

        // Removes the current element; the cursor then stands on none.
        public bool Delete()
        {
            if (m_current < 0)
            {
                return false;
            }
            m_elements.RemoveAt(m_current);
            m_current = -1;
            return true;
        }
    }
}
