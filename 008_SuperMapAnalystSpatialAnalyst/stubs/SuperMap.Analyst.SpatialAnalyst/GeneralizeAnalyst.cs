// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.GeneralizeAnalyst that no file holds: Resample and Reclass. The licence check runs first;
// resampling and reclassing a raster need the native engine, so no dataset comes back.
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

        public static DatasetGrid Reclass(DatasetGrid sourceDataset, ReclassMappingTable reclassMappingTable, ReclassPixelFormat reclassPixelFormat, Datasource targetDatasource, string targetDatasetName)
        {
            VerifyLicense();
            return null;
        }
    }
}
