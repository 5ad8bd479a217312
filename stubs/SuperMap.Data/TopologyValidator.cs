// Stand-in for the engine's SuperMap.Data.Topology.TopologyValidator: plain, only the members that callers use.
// Preprocessing, validating and fixing run in the native engine: here they answer as a failed run does (false, no result dataset).
namespace SuperMap.Data.Topology
{
    public static class TopologyValidator
    {
        public static event SteppedEventHandler Stepped;

        public static bool Preprocess(DatasetVector[] datasets, int[] precisionOrders, double tolerance)
        {
            return false;
        }

        public static bool Preprocess(DatasetVector[] datasets, int[] precisionOrders, TopologyPreprocessOptions options, double tolerance)
        {
            return false;
        }

        public static DatasetVector Validate(DatasetVector sourceDataset, DatasetVector validatingDataset, TopologyRule rule, double tolerance, GeoRegion validateRegion, Datasource outputDatasource, string outputDatasetName)
        {
            return null;
        }

        public static bool FixTopoError(DatasetVector sourceDataset, DatasetVector validatingDataset, DatasetVector errorDataset)
        {
            return false;
        }
    }
}
