// Stand-in for the engine's SuperMap.Data.Topology.TopologyProcessing: plain, only the members that callers use.
// Cleaning, building regions and picking up borders run in the native engine: here they answer as a failed run does (false, no dataset).
namespace SuperMap.Data.Topology
{
    public static class TopologyProcessing
    {
        public static event SteppedEventHandler Stepped;

        public static bool Clean(DatasetVector dataset, TopologyProcessingOptions options)
        {
            return false;
        }

        public static DatasetVector BuildRegions(DatasetVector sourceDataset, Datasource outputDatasource, string outputDatasetName)
        {
            return null;
        }

        public static DatasetVector BuildRegions(DatasetVector sourceDataset, Datasource outputDatasource, string outputDatasetName, TopologyProcessingOptions options)
        {
            return null;
        }

        public static DatasetVector PickupBorder(DatasetVector sourceDataset, Datasource outputDatasource, string outputDatasetName, bool isTopologyPreprocess)
        {
            return null;
        }
    }
}
