// Stand-in for the members of SuperMap.Mapping.Layers that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class Layers
    {
        // Creates the native layer over the dataset and puts it at the head or the tail of the
        // collection, named after the dataset (with the first free suffix when the map holds that name), with the theme it is given (which then knows its layer); the public Add overloads raise LayerAdded.
        // A map that shows its bounds whole (a new one too) shows them whole with the new layer's.
        internal void Add(global::SuperMap.Data.Dataset dataset, global::SuperMap.Mapping.Theme theme, bool addToHead, ref global::SuperMap.Mapping.Layer layer)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }
            if (dataset == null)
            {
                throw new ArgumentNullException("dataset", RS.GetString(RS.ArgumentIsNull));
            }
            global::UGC.UGLayer* pUGLayer = (global::UGC.UGLayer*)NativeObject.New();
            layer = Layer.CreateUGCManagedIntance(pUGLayer, this, dataset);
            layer.Name = GetAvailableCaption(dataset.Name);
            layer.AddedTheme = theme;
            if (theme != null)
            {
                theme.Layer = layer;
            }
            int index = addToHead ? 0 : m_layers.Count;
            bool whole = m_map.ViewBounds == m_map.Bounds;
            global::UGC.UGCModule.UGC_UGLayersInsert((global::UGC.UGLayers*)m_map.ugcHandle, index, pUGLayer);
            m_layers.Insert(index, layer);
            if (whole)
            {
                m_map.ViewEntire();
            }
        }
        internal void ReSetItemsList() { }

        // The index of the first layer of the given name, -1 when there is none.
        public int IndexOf(string name)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }
            return m_layers.FindIndex(layer => string.Equals(layer.Name, name, StringComparison.Ordinal));
        }
        public global::SuperMap.Mapping.LayerMosaicGroup AddMosaicGroup(global::SuperMap.Data.DatasetMosaic p0, bool p1) { return default; }
        public global::SuperMap.Mapping.LayerMosaicGroup AddMosaicGroup(global::SuperMap.Data.DatasetVector p0, global::SuperMap.Data.DatasetVector p1, bool p2) { return default; }
        // The first held layer of the given name, looked for in the groups too; null when there is none.
        internal global::SuperMap.Mapping.Layer FindLayer(string p0, ref string p1) { return FindLayer(m_layers, p0); }
        private static global::SuperMap.Mapping.Layer FindLayer(global::System.Collections.Generic.IEnumerable<global::SuperMap.Mapping.Layer> layers, string name)
        {
            foreach (global::SuperMap.Mapping.Layer layer in layers)
            {
                global::SuperMap.Mapping.Layer found = string.Equals(layer.Name, name, StringComparison.Ordinal) ? layer
                    : layer is LayerGroup ? FindLayer(global::System.Linq.Enumerable.Cast<global::SuperMap.Mapping.Layer>((LayerGroup)layer), name) : null;
                if (found != null) { return found; }
            }
            return null;
        }
        public global::SuperMap.Mapping.LayerCache AddCache(string p0, string p1, string p2, bool p3, string p4, string p5) { return default; }
        public global::SuperMap.Mapping.LayerHeatmap AddHeatmap(global::SuperMap.Data.Recordset p0, int p1, global::System.Drawing.Color p2, global::System.Drawing.Color p3) { return default; }
        public global::SuperMap.Mapping.LayerHeatmap AddHeatmap(global::SuperMap.Data.Dataset p0, int p1, global::System.Drawing.Color p2, global::System.Drawing.Color p3) { return default; }
        public global::SuperMap.Mapping.LayerGridAggregation AddGridAggregation(global::SuperMap.Data.Recordset p0, global::System.Drawing.Color p1, global::System.Drawing.Color p2) { return default; }
        public global::SuperMap.Mapping.LayerGridAggregation AddGridAggregation(global::SuperMap.Data.Dataset p0, global::System.Drawing.Color p1, global::System.Drawing.Color p2) { return default; }
        // The given caption when no layer of the map (nor of its groups) has it as name or caption, else it with the first free _1, _2, ...
        public string GetAvailableCaption(string p0) { string caption = p0; for (int i = 1; Holds(m_layers, caption); i++) { caption = p0 + "_" + i; } return caption; }
        private static bool Holds(global::System.Collections.Generic.IEnumerable<global::SuperMap.Mapping.Layer> layers, string name)
        {
            return global::System.Linq.Enumerable.Any(layers, layer => layer.Name == name || layer.Caption == name || layer is LayerGroup && Holds(global::System.Linq.Enumerable.Cast<global::SuperMap.Mapping.Layer>((LayerGroup)layer), name));
        }
    }
}
