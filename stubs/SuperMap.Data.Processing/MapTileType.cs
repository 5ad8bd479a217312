// Stand-in for the GIS engine's SuperMap.Data.Processing.MapTileType: how a map cache cuts its tiles, by the map's
// scales (Scale, also read as MapTileTypeLocal) or by the global levels (Global, also MapTileTypeGlobal).
namespace SuperMap.Data.Processing
{
    public enum MapTileType
    {
        Scale,
        Global,
        MultiLevelTile,
        MultipleMap,
        OnLy2D,
        None,
        MapTileTypeLocal = Scale,
        MapTileTypeGlobal = Global
    }
}
