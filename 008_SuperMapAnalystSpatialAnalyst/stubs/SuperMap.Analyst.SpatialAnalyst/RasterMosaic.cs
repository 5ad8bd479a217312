// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.RasterMosaic that no file holds: Mosaic. The licence check
// runs first; mosaicking rasters needs the native engine, so no dataset comes back.
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class RasterMosaic
    {
        public static Dataset Mosaic(Dataset[] sourceDatasets, double backOrNoValue, double backTolerance, RasterJoinType joinMethod, RasterJoinPixelFormat joinPixelFormat, double cellSize, EncodeType encodeType, Rectangle2D validRect, Datasource targetDatasource, string targetDatasetName)
        {
            VerifyLicense();
            return null;
        }
    }
}
