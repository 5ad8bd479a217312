// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.Interpolator that no file holds: Interpolate. The licence check
// runs first; interpolating would need the native engine, so it answers with no dataset.
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class Interpolator
    {
        public static DatasetGrid Interpolate(InterpolationParameter parameter, DatasetVector sourceDataset, string zValueFieldName, double zValueScale, Datasource targetDatasource, string targetDatasetName, PixelFormat pixelFormat)
        {
            VerifyLicense();
            return null;
        }
    }
}
