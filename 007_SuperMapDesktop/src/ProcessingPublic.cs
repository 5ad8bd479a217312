using SuperMap.Data.Processing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图缓存的公共值：the tile formats that only a 5.0 map cache offers.
    /// </summary>
    internal static class ProcessingPublic
    {
        internal const TileFormat TileFormatBSON = TileFormat.BSON;
        internal const TileFormat TileFormatKBGM = TileFormat.KBGM;
    }
}
