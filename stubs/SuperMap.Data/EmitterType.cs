// Stand-in for the engine's SuperMap.Data.EmitterType: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum EmitterType
    {
        Point, Region
    }
}
