// Stand-in for the engine's SuperMap.Data.SpatialQueryMode: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum SpatialQueryMode
    {
        None,
        Intersect,
        Contain,
        Within
    }
}
