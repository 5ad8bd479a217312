// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.GeneralizeAnalyst that no file holds: Resample. The licence check runs first;
// resampling a raster needs the native engine, so no dataset comes back.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class GeneralizeAnalyst
    {
        public static Dataset Resample(Dataset sourceDataset, double newCellSize, ResampleMode resampleMode, Datasource targetDatasource, string targetDatasetName)
        {
            VerifyLicense();
            return null;
        }
    }
}
