// Stands in for the engine's terrain calculations (SuperMap.Analyst.SpatialAnalyst.CalculationTerrain): the settings that the analyses share.
namespace SuperMap.Analyst.SpatialAnalyst
{
    public static class CalculationTerrain
    {
        public static TerrainAnalystSetting AnalystSetting { get; set; } = new TerrainAnalystSetting();
    }
}
