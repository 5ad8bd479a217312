// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.RasterJoinPixelFormat: plain, only the members that callers use.
namespace SuperMap.Analyst.SpatialAnalyst
{
    public enum RasterJoinPixelFormat
    {
        Default,
        RJPMono,
        RJPFBit,
        RJPByte,
        RJPTByte,
        RJPRGB,
        RJPRGBAFBit,
        RJPLong,
        RJPLongLong,
        RJPFloat,
        RJPDouble,
        RJPFirst,
        RJPLast,
        RJPMax,
        RJPMin,
        RJPMajority
    }
}
