// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.ImageAnalyst that no file holds: NDVI and NDWI with an invalid
// value. The index grids would need the native engine, so they answer with no dataset.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public partial class ImageAnalyst
    {
        public static DatasetGrid NDVI(DatasetImage nirDataset, int nirIndex, DatasetImage redDataset, int redIndex, string targetName, Datasource targetDatasource, double invalidValue)
        {
            return null;
        }

        public static DatasetGrid NDWI(DatasetImage nirDataset, int nirIndex, DatasetImage greenDataset, int greenIndex, string targetName, Datasource targetDatasource, double invalidValue)
        {
            return null;
        }
    }
}
