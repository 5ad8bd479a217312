// Stands in for the engine's terrain calculations (SuperMap.Analyst.SpatialAnalyst.CalculationTerrain): the settings that
// the analyses share, read back as set; the analyses need the native engine, so they answer with no dataset, no result or 0.
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static class CalculationTerrain
    {
        public static TerrainAnalystSetting AnalystSetting { get; set; } = new TerrainAnalystSetting();

        public static event SteppedEventHandler Stepped;

        public static DatasetGrid CalculateAspect(DatasetGrid sourceDataset, Datasource targetDatasource, string targetDatasetName)
        {
            return null;
        }

        public static DatasetGrid CalculateSlope(DatasetGrid sourceDataset, SlopeType slopeType, double zFactor, Datasource targetDatasource, string targetDatasetName)
        {
            return null;
        }

        public static DatasetGrid CalculateCurvature(DatasetGrid sourceDataset, double zFactor, Datasource targetDatasource, string averageCurvatureName, string profileCurvatureName, string planCurvatureName)
        {
            return null;
        }

        public static DatasetGrid CalculateHillShade(DatasetGrid sourceDataset, ShadowMode shadowMode, double azimuth, double altitudeAngle, double zFactor, Datasource targetDatasource, string targetDatasetName)
        {
            return null;
        }

        public static DatasetImage CalculateOrthoImage(DatasetGrid sourceDataset, ColorDictionary colors, Color noValueColor, Datasource targetDatasource, string targetDatasetName)
        {
            return null;
        }

        public static ProfileResult CalculateProfile(DatasetGrid sourceDataset, GeoLine line)
        {
            return null;
        }

        public static double ComputePointSlope(DatasetGrid sourceDataset, Point2D point, SlopeType slopeType, double zFactor)
        {
            return 0;
        }

        public static double ComputePointAspect(DatasetGrid sourceDataset, Point2D point)
        {
            return 0;
        }

        public static double ComputeSurfaceArea(DatasetGrid sourceDataset, GeoRegion region)
        {
            return 0;
        }

        public static double ComputeSurfaceDistance(DatasetGrid sourceDataset, GeoLine line)
        {
            return 0;
        }

        // No native engine: the volume is not computed, which its callers read as a failure.
        public static double ComputeSurfaceVolume(DatasetGrid sourceDataset, GeoRegion region, double baseValue)
        {
            return -1;
        }

        public static ExtremumInfo FindExtremum(DatasetGrid sourceDataset, GeoRegion region, int count)
        {
            return null;
        }

        public static CutFillResult CutFill(DatasetGrid beforeDataset, DatasetGrid afterDataset, Datasource targetDatasource, string targetDatasetName)
        {
            return null;
        }

        public static CutFillResult CutFill(DatasetGrid sourceDataset, GeoRegion region, double baseAltitude, Datasource targetDatasource, string targetDatasetName)
        {
            return null;
        }

        public static CutFillResult CutFill(DatasetGrid sourceDataset, GeoLine3D line, double bufferRadius, bool isRoundHead, Datasource targetDatasource, string targetDatasetName)
        {
            return null;
        }

        public static double CutFill(DatasetGrid sourceDataset, double volume, bool isFill)
        {
            return 0;
        }

        public static double CutFill(DatasetGrid sourceDataset, double volume, bool isFill, GeoRegion region)
        {
            return 0;
        }
    }
}
