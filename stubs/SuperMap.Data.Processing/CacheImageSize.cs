// Stand-in for the GIS engine's SuperMap.Data.Processing.CacheImageSize: the pixel size of a scene cache's tiles.
namespace SuperMap.Data.Processing
{
    public enum CacheImageSize
    {
        Size64 = 64,
        Size128 = 128,
        Size512 = 512,
        Size1024 = 1024,
        Size2048 = 2048,
        Size256 = 256
    }
}
