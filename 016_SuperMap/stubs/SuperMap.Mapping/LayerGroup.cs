// Stand-in for the members of SuperMap.Mapping.LayerGroup that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class LayerGroup
    {
        internal void FillUGOItemList() { }
        public virtual void Insert(int index, Layer layer)
        {
            // Index -1 (or past the end) appends, as Add passes it.
            m_layerList.Insert(index < 0 || index > m_layerList.Count ? m_layerList.Count : index, layer);
        }
        public virtual void Remove(Layer layer) { Moveout(layer, true); }
        public int IndexOf(global::SuperMap.Mapping.LayerGroup p0) { return default; }
        internal void CppDispose() { }
        public string GetAvailableCaption(string p0) { return default; }
        public int IndexOf(global::SuperMap.Mapping.Layer p0) { return m_layerList == null ? -1 : m_layerList.IndexOf(p0); }
        public LayerGroup(string caption)
        {
            this.m_layerList = new global::System.Collections.Generic.List<Layer>();
            this.Caption = caption;
        }
    }
}
