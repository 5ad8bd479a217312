// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.ConversionAnalyst that no file holds: ThinRaster and RasterToVector. The
// licence check runs first; thinning and vectorising would need the native engine, so it answers with no dataset.
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class ConversionAnalyst
    {
        public static Dataset ThinRaster(Dataset sourceDataset, long backOrNoValue, double backOrNoValueTolerance, Datasource targetDatasource, string targetDatasetName)
        {
            VerifyLicense();
            return null;
        }

        public static DatasetVector RasterToVector(ConversionAnalystParameter parameter)
        {
            VerifyLicense();
            return null;
        }

        public static DatasetGrid VectorToRaster(ConversionAnalystParameter parameter)
        {
            VerifyLicense();
            return null;
        }
    }
}
