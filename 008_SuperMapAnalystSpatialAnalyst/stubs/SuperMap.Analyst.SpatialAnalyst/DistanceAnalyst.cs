// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.DistanceAnalyst that no file holds: the path lines between two
// points. The licence check runs first; the paths would need the native engine, so they answer with no result.
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class DistanceAnalyst
    {
        public static PathLineResult SurfacePathLine(Point2D sourcePoint, Point2D targetPoint, DistanceAnalystParameter parameter)
        {
            VerifyLicense();
            return null;
        }

        public static PathLineResult CostPathLine(Point2D sourcePoint, Point2D targetPoint, DistanceAnalystParameter parameter)
        {
            VerifyLicense();
            return null;
        }

        public static DatasetGrid CostPath(Dataset sourceDataset, DatasetGrid distanceDataset, DatasetGrid directionDataset, ComputeType computeType, Datasource targetDatasource, string targetDatasetName)
        {
            VerifyLicense();
            return null;
        }

        public static DistanceAnalystResult CostDistance(DistanceAnalystParameter parameter)
        {
            VerifyLicense();
            return null;
        }
    }
}
