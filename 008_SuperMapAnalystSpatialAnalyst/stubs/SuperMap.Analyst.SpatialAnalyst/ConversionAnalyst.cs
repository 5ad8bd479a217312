// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.ConversionAnalyst that no file holds: ThinRaster. The licence
// check runs first; thinning would need the native engine, so it answers with no dataset.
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
    }
}
