// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.GridMatchAnalyst that part 058's callers use and the part does not hold: the licence is checked, then without the engine no grid is made.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public static partial class GridMatchAnalyst
    {
        public static DatasetGrid GridMatch(DatasetGrid sourceDatasetGrid, DatasetVector sourceDatasetVector, Datasource targetDatasource, string targetDatasetName, string altitudeFieldName, double radius, double exponent)
        {
            VerifyLicense();
            return null;
        }
    }
}
