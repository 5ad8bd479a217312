// Stands in for the engine's hydrology analyses (SuperMap.Analyst.TerrainAnalyst.HydrologyAnalyst): each analysis
// needs the native engine, so it answers with no dataset, which its callers report as a failure (part 024); but filling
// sinks, which the stand-in's grids allow: they hold no cell values (every cell reads 0), a surface without sinks.
using SuperMap.Data;

namespace SuperMap.Analyst.TerrainAnalyst
{
    public static class HydrologyAnalyst
    {
        public static event SteppedEventHandler Stepped;

        // The surface with its sinks filled, a new grid of its size, bounds and values in the target datasource: a stand-in
        // grid has no sinks to fill. No grid, a taken name or no target datasource gives none.
        public static DatasetGrid FillSink(DatasetGrid surfaceGrid, Datasource targetDatasource, string resultGridName)
        {
            if (surfaceGrid == null || targetDatasource == null)
            {
                return null;
            }
            return targetDatasource.Datasets.Create(new DatasetGridInfo { Name = resultGridName, Width = surfaceGrid.Width, Height = surfaceGrid.Height, Bounds = surfaceGrid.Bounds, PixelFormat = surfaceGrid.PixelFormat, EncodeType = surfaceGrid.EncodeType, MinValue = surfaceGrid.MinValue, MaxValue = surfaceGrid.MaxValue, NoValue = surfaceGrid.NoValue });
        }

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
