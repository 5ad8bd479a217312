// Stand-in for the members of SuperMap.Mapping.LayerSettingImage that the part uses and does not hold: plain, no native engine behind them.
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class LayerSettingImage
    {
        // The setting of a layer (LayerMosaic.ImageSetting): starts from the unattached defaults.
        internal LayerSettingImage(Layer layer) : this()
        {
            this.m_layer = layer;
        }

        public int[] DisplayBandIndexes
        {
            get { return this.m_bandIndexes.ToArray(); }
            set { this.m_bandIndexes = new List<int>(value ?? new int[0]); }
        }

        public string[] VisibleSubLayers
        {
            get { return this.m_visibleSubLayers.ToArray(); }
            set { this.m_visibleSubLayers = new List<string>(value ?? new string[0]); }
        }
    }
}
