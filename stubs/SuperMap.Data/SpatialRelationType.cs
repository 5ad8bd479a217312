// Stand-in for the engine's SuperMap.Data.SpatialRelationType: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum SpatialRelationType
    {
        Contain,
        Intersect,
        Within
    }
}
