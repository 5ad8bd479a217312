// Stand-in for the GIS engine's NetworkBuilder (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
// Building a network, a turn table or facility directions needs the engine: each build makes nothing and answers null or false, as the callers handle.
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class NetworkBuilder
    {
        public static event SteppedEventHandler Stepped;

        public static DatasetVector BuildNetwork(DatasetVector[] lineDatasets, DatasetVector[] pointDatasets, Datasource outputDatasource, string networkDatasetName, NetworkSplitMode splitMode, double tolerance) { return BuildNetwork(lineDatasets, pointDatasets, null, null, outputDatasource, networkDatasetName, splitMode, tolerance); }
        public static DatasetVector BuildNetwork(DatasetVector[] lineDatasets, DatasetVector[] pointDatasets, string[] lineFieldsToKeep, string[] pointFieldsToKeep, Datasource outputDatasource, string networkDatasetName, NetworkSplitMode splitMode, double tolerance)
        {
            return null;
        }

        public static DatasetVector CreateTurnTable(DatasetVector network, QueryParameter parameter, Datasource outputDatasource, string turnTableName)
        {
            return null;
        }

        public static bool BuildFacilityNetworkDirections(FacilityAnalystSetting setting, int[] sourceIDs, int[] sinkIDs, string weightName, string nodeTypeField)
        {
            return false;
        }

        public static bool BuildFacilityNetworkHierarchies(FacilityAnalystSetting setting, int[] sourceIDs, int[] sinkIDs, string weightName, string hierarchyField, bool isLoopValid)
        {
            return false;
        }
    }
}
