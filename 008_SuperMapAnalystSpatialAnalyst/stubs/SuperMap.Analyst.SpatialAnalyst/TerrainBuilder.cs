// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.TerrainBuilder: plain; building a terrain grid or burning lakes into one
// needs the native engine, so it answers with no grid and failure.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static class TerrainBuilder
    {
        public static event SteppedEventHandler Stepped;

        public static DatasetGrid BuildTerrain(TerrainBuilderParameter parameter, Datasource outputDatasource, string outputDatasetName) { return null; }

        public static bool BuildLake(DatasetGrid terrainDataset, DatasetVector lakeDataset, string altitudeField) { return false; }

        public static bool BuildLake(DatasetGrid terrainDataset, DatasetVector lakeDataset, double altitude) { return false; }
    }
}
