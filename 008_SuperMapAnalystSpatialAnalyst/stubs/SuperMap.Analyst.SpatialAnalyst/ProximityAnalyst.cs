// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.ProximityAnalyst that no file holds: the distance worker and
// the recordset form of SummaryPoints. The licence check runs first; the computation would need the native engine, so it
// answers with the empty or failed result.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class ProximityAnalyst
    {
        internal static ComputeDistanceResult[] ComputeDistanceInternal(Geometry[] sourceGeometries, Recordset referenceRecordset, double minDistance, double maxDistance, ComputeDistanceType type)
        {
            VerifyLicense();
            return new ComputeDistanceResult[0];
        }

        internal static ComputeDistanceResult[] ComputeDistanceInternal(Recordset sourceRecordset, Recordset referenceRecordset, double minDistance, double maxDistance, ComputeDistanceType type)
        {
            VerifyLicense();
            return new ComputeDistanceResult[0];
        }

        internal static bool ComputeDistanceInternal(Geometry[] sourceGeometries, Recordset referenceRecordset, double minDistance, double maxDistance, Datasource outputDatasource, string outputDatasetName, ComputeDistanceType type)
        {
            VerifyLicense();
            return false;
        }

        internal static bool ComputeDistanceInternal(Recordset sourceRecordset, Recordset referenceRecordset, double minDistance, double maxDistance, Datasource outputDatasource, string outputDatasetName, ComputeDistanceType type)
        {
            VerifyLicense();
            return false;
        }

        public static DatasetVector SummaryPoints(Recordset sourceRecordset, double radius, Unit unit, StatisticsField[] statisticFields,
            Datasource outputDatasource, string resultDatasetName, bool isRandomSavePnt, bool isSaveAttributes)
        {
            if (sourceRecordset == null)
            {
                throw new ArgumentNullException("sourceRecordset", RS.GetString(RS.ArgumentIsNull));
            }
            VerifyLicense();
            return null;
        }
    }
}
