// Stand-in for the engine's SuperMap.Realspace.ScreenLayer3D: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class ScreenLayer3D
    {
        private readonly System.Collections.Generic.List<bool> m_selected = new System.Collections.Generic.List<bool>();
        public int Count { get { return m_selected.Count; } }
        public bool IsSelected(int index) { return m_selected[index]; }
        public void SetSelected(int index, bool selected) { m_selected[index] = selected; }
        private readonly System.Collections.Generic.List<Geometry> m_geometries = new System.Collections.Generic.List<Geometry>();
        public bool IsVisible { get; set; }
        public Geometry Get(int index) { return m_geometries[index]; }
        public void Clear() { m_geometries.Clear(); m_selected.Clear(); m_tags.Clear(); Cleared?.Invoke(this, EventArgs.Empty); }
        private readonly System.Collections.Generic.List<string> m_tags = new System.Collections.Generic.List<string>();
        public string GetTag(int index) { return m_tags[index]; }
            public event ScreenLayer3DVisibleChangedEventHandler VisibleChanged;
        public event ScreenLayer3DGeometryChangedEventHandler GeometryChanged;
        public event ScreenLayer3DSelectedIndexChangedEventHandler SelectedIndexChanged;
        public event ScreenLayer3DRemovedEventHandler Removed;
        public event ScreenLayer3DClearedEventHandler Cleared;
        public ScreenCoordinateUnit XUnit { get; set; }
        public ScreenCoordinateUnit YUnit { get; set; }
        public int Add(Geometry geometry, string tag) { m_geometries.Add(geometry); m_selected.Add(false); m_tags.Add(tag); GeometryChanged?.Invoke(this, new ScreenLayer3DGeometryChangedEventArgs()); return m_geometries.Count - 1; }
        // Takes the geometry at the index out, with its tag and selection, and tells the Removed listeners; false for an index out of range.
        public bool Remove(int index)
        {
            if (index < 0 || index >= m_geometries.Count) return false;
            m_geometries.RemoveAt(index); m_selected.RemoveAt(index); m_tags.RemoveAt(index);
            Removed?.Invoke(this, new ScreenLayer3DRemovedEventArgs(index));
            return true;
        }
        public bool Set(int index, Geometry geometry)
        {
            if (index < 0 || index >= m_geometries.Count) return false;
            m_geometries[index] = geometry;
            return true;
        }
}
}
