// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.ReclassPixelFormat: plain, only the members that callers use.
namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum ReclassPixelFormat
    {
        Bit32,
        Bit64,
        Single,
        Double
    }
}
