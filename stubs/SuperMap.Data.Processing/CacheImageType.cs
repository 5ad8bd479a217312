// Stand-in for the GIS engine's SuperMap.Data.Processing.CacheImageType: the picture format of a 3D image cache's tiles.
namespace SuperMap.Data.Processing
{
    public enum CacheImageType
    {
        JPG,
        PNG,
        GIF,
        JPG_PNG
    }
}
