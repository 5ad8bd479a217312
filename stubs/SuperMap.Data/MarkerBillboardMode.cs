// Stand-in for the engine's SuperMap.Data.MarkerBillboardMode: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum MarkerBillboardMode
    {
        None,
        BBS_Ground,
        BBS_XYPlane
    }
}
