// Stand-in for the GIS engine's SuperMap.Data.Processing.MapTileType: how a map cache cuts its tiles, by the map's
// scales or by the global levels. Part 007 reads each under several names, one value each: by scales Scale,
// MapTileTypeLocal, MultiLevelTile (forced where no choice is offered), MultipleMap (its index bounds editable);
// by levels Global, MapTileTypeGlobal, OnLy2D (rows of global levels), None (index bounds the whole globe).
namespace SuperMap.Data.Processing
{
    public enum MapTileType
    {
        Scale,
        Global,
        MapTileTypeLocal = Scale,
        MultiLevelTile = Scale,
        MultipleMap = Scale,
        MapTileTypeGlobal = Global,
        OnLy2D = Global,
        None = Global
    }
}
