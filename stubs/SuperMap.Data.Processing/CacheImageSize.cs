// Stand-in for the GIS engine's SuperMap.Data.Processing.CacheImageSize: the pixel size of a scene cache's tiles.
namespace SuperMap.Data.Processing
{
    public enum CacheImageSize
    {
        Size256 = 256
    }
}
