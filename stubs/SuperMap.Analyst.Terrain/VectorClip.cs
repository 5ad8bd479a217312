// Stands in for the engine's vector clip (SuperMap.Analyst.SpatialAnalyst.VectorClip): clipping needs the native engine,
// so it answers with no dataset, which its callers handle.
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static class VectorClip
    {
        public static DatasetVector ClipDatasetVector(DatasetVector sourceDataset, GeoRegion clipRegion, bool isClipInRegion, bool isErase, Datasource targetDatasource, string targetDatasetName)
        {
            return null;
        }
    }
}
