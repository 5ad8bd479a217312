// Stand-in for the GIS engine's SuperMap.Data.TileStorage.TileStorageConnection: where a tile cache is stored in a
// database (MongoDB): values kept as set.
namespace SuperMap.Data.TileStorage
{
    public class TileStorageConnection
    {
        public string Name { get; set; }
        public string Server { get; set; }
        public string Database { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
    }
}
