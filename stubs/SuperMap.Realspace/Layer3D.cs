// Stand-in for the engine's SuperMap.Realspace.Layer3D: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class Layer3D
    {
        private Selection3D m_selection;
        public Selection3D Selection { get { return m_selection ?? (m_selection = new Selection3D { Layer = this }); } set { m_selection = value; } }
        public Layer3DType Type { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool IsVisible { get; set; } = true;
        // Reloading the layer's data needs the engine: the stand-in has nothing to reload.
        public void UpdateData() { }
        public bool IsEditable { get; set; }
        public bool IsDisposed { get; set; }
        public bool IsSelectable { get; set; }
        public double MinVisibleAltitude { get; set; }
        public double MaxVisibleAltitude { get; set; }
        public double MinObjectVisibleDistance { get; set; }
        public double MaxObjectVisibleDistance { get; set; }
        public bool IsShadowEnabled { get; set; }
        public ShadowType ShadowType { get; set; }
        public string DataName { get; set; }
        public Rectangle2D Bounds { get; set; }
        private Feature3Ds m_features;
        public Feature3Ds Features { get { return m_features ?? (m_features = new Feature3Ds()); } }
        public bool IsSketchMode { get; set; }
        public int FilterPixelSize { get; set; }
        // Writing and reading a layer description need the 3D engine: empty and false.
        public string ToXML() { return string.Empty; }
        public bool FromXML(string xml) { return false; }
    }
}
