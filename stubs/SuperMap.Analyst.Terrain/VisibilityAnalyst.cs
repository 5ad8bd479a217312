// Stands in for the engine's grid visibility analysis (SuperMap.Analyst.SpatialAnalyst.VisibilityAnalyst): the analyses
// need the native engine, so they answer with no result, which their callers handle.
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static class VisibilityAnalyst
    {
        public static GridAnalystSetting AnalystSetting { get; set; } = new GridAnalystSetting();

        public static event SteppedEventHandler Stepped;

        public static VisibleResult IsVisible(DatasetGrid sourceDataset, Point3D fromPoint, Point3D toPoint)
        {
            return null;
        }

        public static VisibleResult[] IsVisible(DatasetGrid sourceDataset, Point3Ds fromPoints, Point3Ds toPoints)
        {
            return null;
        }

        public static DatasetGrid CalculateViewShed(DatasetGrid sourceDataset, Point3D viewPoint, double startAngle, double viewAngle, double viewRadius, Datasource targetDatasource, string targetDatasetName)
        {
            return null;
        }

        public static DatasetGrid CalculateViewShed(DatasetGrid sourceDataset, Point3Ds viewPoints, double[] startAngles, double[] viewAngles, double[] viewRadiuses, Datasource targetDatasource, string targetDatasetName, ViewShedType viewShedType)
        {
            return null;
        }
    }
}
