// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.Generalization that no file holds: FeatureEnvelope with its
// last flag, and Dissolve. The licence check runs first; the envelopes and the dissolve would need the native engine, so it answers with no dataset.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class Generalization
    {
        public static DatasetVector FeatureEnvelope(DatasetVector sourceDataset, string targetName, Datasource targetDatasource, bool option)
        {
            VerifyLicense();
            return null;
        }

        // Centre lines of regions need the native engine: the licence is checked, then no line and no dataset come back.
        public static GeoLine RegionToCenterLine(GeoRegion region, Point2D startPoint, Point2D endPoint)
        {
            VerifyLicense();
            return null;
        }

        public static DatasetVector RegionToCenterLine(Recordset recordset, Datasource targetDatasource, string targetDatasetName)
        {
            VerifyLicense();
            return null;
        }

        public static DatasetVector Dissolve(DatasetVector sourceDataset, Datasource targetDatasource, string targetDatasetName, DissolveParameter dissolveParameter)
        {
            VerifyLicense();
            return null;
        }

        // Centre lines of double lines and merging small polygons need the native engine: the licence is checked, then no dataset and no merge.
        public static DatasetVector DualLineToCenterLine(Recordset recordset, double maxWidth, double minWidth, Datasource targetDatasource, string targetDatasetName)
        {
            VerifyLicense();
            return null;
        }

        public static bool Eliminate(DatasetVector dataset, double regionTolerance, double vertexTolerance, EliminateMode mode, bool isDeleteSingleRegion)
        {
            VerifyLicense();
            return false;
        }

        // Aggregating near regions needs the native engine: the licence is checked, then no dataset.
        public static DatasetVector AggregatePolygon(DatasetVector sourceDataset, double distance, Datasource targetDatasource, string targetDatasetName)
        {
            VerifyLicense();
            return null;
        }
    }
}
