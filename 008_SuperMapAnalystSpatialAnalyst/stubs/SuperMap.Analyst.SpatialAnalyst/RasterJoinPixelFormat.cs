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
        Bit1 = RJPMono,
        Bit4 = RJPFBit,
        Bit8 = RJPByte,
        Bit16 = RJPTByte,
        Bit24 = RJPRGB,
        Bit32 = RJPLong,
        Bit64 = RJPLongLong,
        IEEE4Single = RJPFloat,
        IEEE8Double = RJPDouble,
        RJPFirst,
        RJPLast,
        RJPMax,
        RJPMin,
        RJPMajority
    }
}
