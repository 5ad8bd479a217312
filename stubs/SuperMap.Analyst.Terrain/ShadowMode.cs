// Stands in for the engine's ShadowMode (SuperMap.Analyst.SpatialAnalyst.ShadowMode).
namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum ShadowMode
    {
        Illumination,
        Shadow,
        IlluminationAndShadow
    }
}
