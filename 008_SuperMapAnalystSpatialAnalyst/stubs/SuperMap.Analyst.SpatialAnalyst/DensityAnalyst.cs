// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.DensityAnalyst that no file holds: KernelDensity. The licence
// check runs first; the density would need the native engine, so it answers with no dataset.
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class DensityAnalyst
    {
        public static DatasetGrid KernelDensity(DensityAnalystParameter parameter, DatasetVector sourceDataset, string valueFieldName, Datasource targetDatasource, string targetDatasetName)
        {
            VerifyLicense();
            return null;
        }
    }
}
