// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.StatisticsAnalyst that no file holds: the forms with a function type, neighbourhood and zonal statistics.
// The licence check runs first; the statistics would need the native engine, so they answer with nothing.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class StatisticsAnalyst
    {
        public static GridHistogram CreateHistogram(DatasetGrid sourceDataset, int groupCount, FunctionType functionType)
        {
            VerifyLicense();
            return null;
        }

        public static BasicStatisticsAnalystResult BasicStatistics(DatasetGrid sourceDataset, FunctionType functionType)
        {
            VerifyLicense();
            return null;
        }

        public static DatasetGrid NeighbourStatistics(NeighbourStatisticsParameter parameter)
        {
            VerifyLicense();
            return null;
        }

        public static DatasetGrid CommonStatistics(DatasetGrid sourceDataset, DatasetGrid[] compareDatasets, StatisticsCompareType compareType, bool isIgnoreNoValue, Datasource targetDatasource, string targetDatasetName)
        {
            VerifyLicense();
            return null;
        }

        public static DatasetGrid CommonStatistics(DatasetGrid sourceDataset, double compareValue, StatisticsCompareType compareType, bool isIgnoreNoValue, Datasource targetDatasource, string targetDatasetName)
        {
            VerifyLicense();
            return null;
        }

        public static ZonalStatisticsAnalystResult ZonalStatisticsOnRasterValue(ZonalStatisticsAnalystParameter parameter)
        {
            VerifyLicense();
            return null;
        }
    }
}
