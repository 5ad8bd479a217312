// Stand-in for the GIS engine's SuperMap.Data.Processing.TileFormat: the picture format of a map cache's tiles
// (JPGPNG is the name part 007 also reads for JPG_PNG).
namespace SuperMap.Data.Processing
{
    public enum TileFormat
    {
        PNG,
        GIF,
        JPG,
        JPG_PNG,
        PNG8,
        GLBZ,
        MagicTile,
        BSON,
        KBGM,
        JPGPNG = JPG_PNG
    }
}
