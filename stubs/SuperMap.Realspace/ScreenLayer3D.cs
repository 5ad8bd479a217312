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
        public void Clear() { m_geometries.Clear(); m_selected.Clear(); }
    }
}
