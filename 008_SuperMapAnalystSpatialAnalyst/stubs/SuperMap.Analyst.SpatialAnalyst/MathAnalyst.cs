// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.MathAnalyst that no file holds: Execute and ToXMLFile. The licence check runs
// first; evaluating a grid expression, and writing it as the engine's model file, need the native engine, so no grid and no file come back.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class MathAnalyst
    {
        public static DatasetGrid Execute(string expression, GeoRegion validRegion, PixelFormat pixelFormat, bool isCompressed, bool isIgnoreNoValue, Datasource targetDatasource, string targetDatasetName)
        {
            VerifyLicense();
            return null;
        }

        public static bool ToXMLFile(string fileName, string expression, GeoRegion validRegion, PixelFormat pixelFormat, bool isCompressed, bool isIgnoreNoValue)
        {
            VerifyLicense();
            return false;
        }
    }
}
