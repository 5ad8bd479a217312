// Stand-in for the engine's SuperMap.Realspace.Layer3DVectorFile: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Layer3DVectorFile : Layer3D
    {
        // A new layer has its vector setting (with its own style) and its style, as a dataset layer has.
        public Layer3DSetting AdditionalSetting { get; set; } = new Layer3DSettingVector { Style = new GeoStyle3D() };
        public Layer3DVectorFileDataType DataType { get; set; }
        // The file's fields and the selected objects' values are read by the engine: the stand-in has none.
        public FieldInfos GetFieldInfos() { return new FieldInfos(); }
        public object GetFieldValueOfSelectedObject(int index) { return null; }
        public GeoStyle3D Style { get; set; } = new GeoStyle3D();
        private readonly System.Collections.Generic.List<GeoModel> m_models = new System.Collections.Generic.List<GeoModel>();
        public void AddGeoModels(GeoModel[] models) { m_models.AddRange(models); }
        // The stand-in holds no features of a vector file: none are found.
        public Feature3D[] GetFeature3Ds(int[] ids) { return new Feature3D[0]; }
        public bool IsLOD { get; set; }
        public double PreloadRange { get; set; }
        public System.Collections.Generic.Dictionary<int, double> BestLOD { get; set; }
        public double TileWidth { get; set; }
        public bool IsQuickRender { get; set; }
    }
}
