// Stand-in for the members of SuperMap.Mapping.LayerGroup that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class LayerGroup
    {
        internal void FillUGOItemList() { }
        // A layer of a map's top level or of another group is moved out of it (not destroyed) into this group, whose map's
        // layers are told it was added.
        public virtual void Insert(int index, Layer layer)
        {
            if (layer.ParentGroup != null) { layer.ParentGroup.Moveout(layer, false); }
            else if (layer.Layers != null) { layer.Layers.RemoveLayerForMove(layer); }
            // Index -1 (or past the end) appends, as Add passes it.
            index = index < 0 || index > m_layerList.Count ? m_layerList.Count : index;
            m_layerList.Insert(index, layer);
            layer.SetParentGroup(this);
            layer.SetLayers(m_layers);
            if (m_layers != null) { m_layers.OnLayerAdded(new LayerAddedEventArgs(layer, index, this, layer is LayerGroup)); }
        }
        public virtual void Remove(Layer layer) { Moveout(layer, true); }
        public int IndexOf(global::SuperMap.Mapping.LayerGroup p0) { return default; }
        internal void CppDispose() { }
        public string GetAvailableCaption(string p0) { return default; }
        public int IndexOf(global::SuperMap.Mapping.Layer p0) { return m_layerList == null ? -1 : m_layerList.IndexOf(p0); }
        // A new group is a native group of its own (an empty block), which a map's layers or another group take in.
        public LayerGroup(string caption)
        {
            this.m_pLayerGroup = (global::UGC.UGLayerGroup*)NativeObject.New();
            this.m_pUGLayer = (global::UGC.UGLayer*)this.m_pLayerGroup;
            this.m_layerList = new global::System.Collections.Generic.List<Layer>();
            this.Caption = caption;
        }
    }
}
