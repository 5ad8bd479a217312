// Stand-in for the members of SuperMap.Mapping.LayerSettingImage that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class LayerSettingImage
    {
        public int[] DisplayBandIndexes { get; set; }
        public object VisibleSubLayers { get; set; }
    }
}
