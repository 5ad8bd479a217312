// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.RasterClip that no file holds: Clip and Split. The licence check runs
// first; clipping would need the native engine, so it answers with no dataset (Split: false).
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class RasterClip
    {
        public static Dataset Clip(Dataset sourceDataset, GeoRegion clipRegion, bool isClipInRegion, bool isExactClip, Datasource targetDatasource, string targetDatasetName)
        {
            VerifyLicense();
            return null;
        }

        public static bool Split(Dataset sourceDataset, GeoLine splitLine, Datasource targetDatasource, string leftDatasetName, string rightDatasetName)
        {
            VerifyLicense();
            return false;
        }
    }
}
