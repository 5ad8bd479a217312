// Stand-in for the engine's SuperMap.Realspace.Layer3Ds: plain, only the members that callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
    /// The 3D layers of a scene; the layers come from the scene the engine opens.
    /// </summary>
    public class Layer3Ds : IEnumerable
    {
        private readonly List<Layer3D> m_layers = new List<Layer3D>();

        public event Layer3DAddedEventHandler Layer3DAdded;
        public event Layer3DRemovedEventHandler Layer3DRemoved;
        public event Layer3DCaptionChangedEventHandler Layer3DCaptionChanged;
        public event Layer3DEditableChangedEventHandler Layer3DEditableChanged;
        public event Layer3DAlwaysRenderChangedEventHandler Layer3DAlwaysRenderChanged;
        public event Layer3DSelectableChangedEventHandler Layer3DSelectableChanged;
        public event Layer3DShadowEnabledChangedEventHandler Layer3DShadowEnabledChanged;
        public event Layer3DVisibleChangedEventHandler Layer3DVisibleChanged;

        public int Count
        {
            get { return m_layers.Count; }
        }

        public Layer3D this[int index]
        {
            get { return m_layers[index]; }
        }

        // The layer of that name, or null.
        public Layer3D this[string name]
        {
            get { int index = IndexOf(name); return index < 0 ? null : m_layers[index]; }
        }

        // The new layer shows the dataset with the theme (which then knows its layer); it goes on top or at the bottom.
        public Layer3DDataset Add(SuperMap.Data.Dataset dataset, Theme3D theme, bool addToHead)
        {
            Layer3DDataset layer = Add(dataset, DefaultSetting(dataset), addToHead);
            layer.Theme = theme;
            if (theme != null) { theme.ThemeDataLayer3D = layer; }
            return layer;
        }

        public IEnumerator GetEnumerator()
        {
            return m_layers.GetEnumerator();
        }
        // The new layer shows the dataset with the setting; it goes on top or at the bottom.
        public Layer3DDataset Add(SuperMap.Data.Dataset dataset, Layer3DSetting setting, bool addToHead)
        {
            Layer3DDataset layer = new Layer3DDataset();
            layer.Dataset = dataset;
            layer.AdditionalSetting = setting;
            layer.Name = Available(dataset == null ? string.Empty : dataset.Name + "@" + (dataset.Datasource == null ? string.Empty : dataset.Datasource.Alias));
            layer.Caption = layer.Name;
            m_layers.Insert(addToHead ? 0 : m_layers.Count, layer);
            OnAdded(layer);
            return layer;
        }
        // The name when no layer of the scene has it as name or caption, else it with the first free _1, _2, ... (as the map's layers name theirs).
        private string Available(string name) { string free = name; for (int i = 1; m_layers.Exists(l => l.Name == free || l.Caption == free); i++) { free = name + "_" + i; } return free; }
        // The index of the layer of that name, or -1.
        public int IndexOf(string name) { return m_layers.FindIndex(l => l.Name == name); }
        public bool Remove(string name) { return Remove(IndexOf(name)); }
        public bool Remove(int index)
        {
            if (index < 0 || index >= m_layers.Count) { return false; }
            Layer3D layer = m_layers[index];
            m_layers.RemoveAt(index);
            OnRemoved(layer);
            return true;
        }
        // The new layer shows the dataset with the theme (which then knows its layer), at the index.
        public Layer3DDataset Insert(int index, SuperMap.Data.Dataset dataset, Theme3D theme)
        {
            Layer3DDataset layer = new Layer3DDataset { Dataset = dataset, Theme = theme, Name = Available(dataset == null ? string.Empty : dataset.Name), AdditionalSetting = DefaultSetting(dataset) };
            if (theme != null) { theme.ThemeDataLayer3D = layer; }
            m_layers.Insert(System.Math.Max(0, System.Math.Min(index, m_layers.Count)), layer);
            OnAdded(layer);
            return layer;
        }



        public void Clear()
        {
            Layer3D[] layers = m_layers.ToArray();
            m_layers.Clear();
            Array.ForEach(layers, OnRemoved);
        }

        // Tells the handlers of a layer added or removed.
        private void OnAdded(Layer3D layer)
        {
            if (Layer3DAdded != null) { Layer3DAdded(this, new Layer3DAddedEventArgs { Layer = layer }); }
        }

        private void OnRemoved(Layer3D layer)
        {
            if (Layer3DRemoved != null) { Layer3DRemoved(this, new Layer3DRemovedEventArgs { Layer = layer, Name = layer.Name }); }
        }

        // A theme layer's setting, as the engine gives a dataset layer: of the dataset's kind (a vector one with its own style), none for other data.
        private static Layer3DSetting DefaultSetting(SuperMap.Data.Dataset dataset)
        {
            return dataset is SuperMap.Data.DatasetVector ? new Layer3DSettingVector { Style = new GeoStyle3D() } : dataset is SuperMap.Data.DatasetImage ? new Layer3DSettingImage() : dataset is SuperMap.Data.DatasetGrid ? (Layer3DSetting)new Layer3DSettingGrid() : null;
        }

        // A layer that a scene reads from its description goes last.
        internal void Append(Layer3D layer) { m_layers.Add(layer); OnAdded(layer); }

        public bool Contains(string name) { return IndexOf(name) >= 0; }
        // The layer at the index is taken out and put in at the target index.
        public bool MoveTo(int index, int targetIndex)
        {
            if (index < 0 || index >= m_layers.Count || targetIndex < 0 || targetIndex >= m_layers.Count) { return false; }
            Layer3D layer = m_layers[index];
            m_layers.RemoveAt(index);
            m_layers.Insert(targetIndex, layer);
            return true;
        }
        public bool MoveUp(int index) { return MoveTo(index, index - 1); }
        public bool MoveDown(int index) { return MoveTo(index, index + 1); }

        /// <summary>
        /// A layer of the given type over a file, under the given name, at the top or the bottom.
        /// </summary>
        public Layer3D Add(string dataName, Layer3DType type, bool addToHead, string layerName)
        {
            Layer3D layer = type == Layer3DType.KML ? new Layer3DKML() : type == Layer3DType.VectorFile ? new Layer3DVectorFile() : new Layer3D();
            layer.Type = type;
            layer.DataName = dataName;
            layer.Name = layerName;
            layer.Caption = layerName;
            m_layers.Insert(addToHead ? 0 : m_layers.Count, layer);
            OnAdded(layer);
            return layer;
        }

            public Layer3D Insert(int index, SuperMap.Data.Dataset dataset, Layer3DSetting setting)
        {
            Layer3DDataset layer = Insert(index, dataset, (Theme3D)null);
            layer.AdditionalSetting = setting;
            return layer;
        }
        public Layer3D Add(string dataName, Layer3DType type, bool addToHead) { return Add(dataName, type, addToHead, dataName); }
        // A password-protected file opens as any other in the stand-in.
        public Layer3D Add(string dataName, Layer3DType type, bool addToHead, string layerName, string password) { return Add(dataName, type, addToHead, layerName); }
        // A layer of a map server's 3D service needs the server: the stand-in opens none.
        public Layer3D Add(string serverUrl, Layer3DType type, string layerName, bool addToHead) { return null; }
}
}
