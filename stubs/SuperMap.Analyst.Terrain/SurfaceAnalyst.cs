// Stands in for the engine's isoline and isoregion extraction (SuperMap.Analyst.SpatialAnalyst.SurfaceAnalyst): the
// extraction needs the native engine, so it answers with no dataset, which its callers report as a failure.
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static class SurfaceAnalyst
    {
        public static event SteppedEventHandler Stepped;

        public static DatasetVector ExtractIsoline(SurfaceExtractParameter extractParameter, DatasetGrid sourceDataset, Datasource targetDatasource, string targetDatasetName, GeoRegion clipRegion)
        {
            return null;
        }

        public static DatasetVector ExtractIsoline(SurfaceExtractParameter extractParameter, DatasetVector sourceDataset, string zValueFieldName, TerrainInterpolateType interpolateType, Datasource targetDatasource, string targetDatasetName, double resolution, GeoRegion clipRegion)
        {
            return null;
        }

        public static DatasetVector ExtractIsoline(SurfaceExtractParameter extractParameter, Point3Ds points, TerrainInterpolateType interpolateType, Datasource targetDatasource, string targetDatasetName, double resolution, GeoRegion clipRegion)
        {
            return null;
        }

        public static DatasetVector ExtractIsoregion(SurfaceExtractParameter extractParameter, DatasetGrid sourceDataset, Datasource targetDatasource, string targetDatasetName, GeoRegion clipRegion)
        {
            return null;
        }
    }
}
