// Stand-in for the engine's SuperMap.Realspace.Layer3DDataset: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class Layer3DDataset : Layer3D
    {
        public global::SuperMap.Data.Dataset Dataset { get; set; }
        // A new layer shows all its records: its display filter has an empty attribute filter.
        public QueryParameter DisplayFilter { get; set; } = new QueryParameter();
        public Theme3D Theme { get; set; }
        // Writes the layer's changes to the scene; the stand-in keeps them on the layer.
        public void UpdateData() { }
        public Layer3DSetting AdditionalSetting { get; set; }
        public double TileWidth { get; set; }
        public event SteppedEventHandler Stepped;
        // Turning a 3D layer into a vector dataset needs the 3D engine: the stand-in makes none.
        public bool ToDatasetVector(Datasource datasource, string name) { return false; }
    }
}
