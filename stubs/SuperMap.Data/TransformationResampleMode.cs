// Stand-in for the engine's SuperMap.Data.TransformationResampleMode: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum TransformationResampleMode
    {
        NearestNeighbor,
        Bilinear,
        Cubic,
        Nearest = NearestNeighbor,
        Resample = NearestNeighbor,
    }
}
