// Stand-in for the engine's SuperMap.Data.SpatialIndexInfo: plain, only the members that callers use.
namespace SuperMap.Data
{
    public class SpatialIndexInfo
    {
    }
}
