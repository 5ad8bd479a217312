// Stands in for the engine's hydrology analyses (SuperMap.Analyst.TerrainAnalyst.HydrologyAnalyst): each analysis
// needs the native engine, so it answers with no dataset, which its callers report as a failure (part 024).
using SuperMap.Data;

namespace SuperMap.Analyst.TerrainAnalyst
{
    public static class HydrologyAnalyst
    {
        public static event SteppedEventHandler Stepped;

        public static DatasetGrid FlowDirection(DatasetGrid surfaceGrid, bool forceFlowAtEdge, Datasource targetDatasource, string resultGridName)
        {
            return null;
        }

        public static DatasetGrid FlowDirection(DatasetGrid surfaceGrid, bool forceFlowAtEdge, Datasource targetDatasource, string resultGridName, string dropGridName)
        {
            return null;
        }

        public static DatasetGrid FlowAccumulation(DatasetGrid directionGrid, DatasetGrid weightGrid, Datasource targetDatasource, string resultGridName)
        {
            return null;
        }

        public static DatasetGrid FlowLength(DatasetGrid directionGrid, DatasetGrid weightGrid, bool upStream, Datasource targetDatasource, string resultGridName)
        {
            return null;
        }

        public static DatasetGrid Basin(DatasetGrid directionGrid, Datasource targetDatasource, string resultGridName)
        {
            return null;
        }

        public static DatasetGrid PourPoints(DatasetGrid directionGrid, DatasetGrid accumulationGrid, int areaLimit, Datasource targetDatasource, string resultGridName)
        {
            return null;
        }

        public static DatasetGrid Watershed(DatasetGrid directionGrid, DatasetGrid pourPointsGrid, Datasource targetDatasource, string resultGridName)
        {
            return null;
        }

        public static DatasetGrid Watershed(DatasetGrid directionGrid, Point2Ds pourPoints, Datasource targetDatasource, string resultGridName)
        {
            return null;
        }

        public static DatasetGrid StreamLink(DatasetGrid streamGrid, DatasetGrid directionGrid, Datasource targetDatasource, string resultGridName)
        {
            return null;
        }

        public static DatasetGrid StreamOrder(DatasetGrid streamGrid, DatasetGrid directionGrid, StreamOrderType orderType, Datasource targetDatasource, string resultGridName)
        {
            return null;
        }

        public static DatasetVector StreamToLine(DatasetGrid streamGrid, DatasetGrid directionGrid, Datasource targetDatasource, string resultDatasetName, StreamOrderType orderType)
        {
            return null;
        }
    }
}
