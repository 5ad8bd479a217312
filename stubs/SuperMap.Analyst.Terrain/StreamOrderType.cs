// Stands in for the engine's stream ordering methods (SuperMap.Analyst.TerrainAnalyst.StreamOrderType), part 024.
namespace SuperMap.Analyst.TerrainAnalyst
{
    public enum StreamOrderType
    {
        Shreve = 1,
        Strahler = 2
    }
}
