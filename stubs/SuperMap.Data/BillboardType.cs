// Stand-in for the engine's SuperMap.Data.BillboardType: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum BillboardType
    {
        Point, OrientCommon, OrientSelf
    }
}
