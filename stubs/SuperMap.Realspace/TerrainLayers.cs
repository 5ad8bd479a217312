// Stand-in for the engine's SuperMap.Realspace.TerrainLayers: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class TerrainLayers
    {
        private readonly System.Collections.Generic.List<TerrainLayer> m_layers = new System.Collections.Generic.List<TerrainLayer>();
        public int Count { get { return m_layers.Count; } }
        public TerrainLayer this[int index] { get { return m_layers[index]; } }
        public System.Collections.IEnumerator GetEnumerator() { return m_layers.GetEnumerator(); }
        public void Clear() { m_layers.Clear(); }
        public int IndexOf(string name) { return m_layers.FindIndex(layer => layer.Name == name); }
        public TerrainLayer Add(string dataName, bool addToHead, string layerName)
        {
            TerrainLayer layer = new TerrainLayer { DataName = dataName, Name = layerName };
            m_layers.Insert(addToHead ? 0 : m_layers.Count, layer);
            Added?.Invoke(this, new TerrainLayerAddedEventArgs { Layer = layer });
            return layer;
        }
        // The password of an encrypted cache is checked by the 3D engine: the stand-in keeps none.
        public TerrainLayer Add(string dataName, bool addToHead, string layerName, string password) { return Add(dataName, addToHead, layerName); }
        // A terrain layer of a map server's 3D service needs the server: the stand-in opens none.
        public TerrainLayer Add(string serverUrl, string layerName) { return null; }
        public event TerrainLayerAddedEventHandler Added;
        public event TerrainLayerRemovedEventHandler Removed;
        public event TerrainLayerVisibleChangedEventHandler TerrainLayerVisibleChanged;
        public TerrainLayer Add(Dataset dataset, bool addToHead)
        {
            TerrainLayer layer = new TerrainLayer { Dataset = dataset, DataName = dataset == null ? null : dataset.Name + "@" + dataset.Datasource.Alias };
            m_layers.Insert(addToHead ? 0 : m_layers.Count, layer);
            Added?.Invoke(this, new TerrainLayerAddedEventArgs { Layer = layer });
            return layer;
        }
            public bool Remove(int index)
        {
            if (index < 0 || index >= m_layers.Count) return false;
            TerrainLayer layer = m_layers[index];
            m_layers.RemoveAt(index);
            Removed?.Invoke(this, new TerrainLayerRemovedEventArgs { Layer = layer });
            return true;
        }
}
}
